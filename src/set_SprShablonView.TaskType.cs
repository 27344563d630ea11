/*
 * Nests two numbered template purposes, base and improvement form, in partial set_SprShablonView.
 */
namespace DalvoTia
{
    public partial class set_SprShablonView
    {
        /// <summary>
        /// Назначение шаблона (set_SprShablonView.Task)
        /// </summary>
        public enum TaskType
        {
            Base = 0,
            ImprovmentForm = 1
        }
    }
}
