// Replacement of XPO views: rows of property paths and expressions over objects, bindable (ITypedList).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class ViewProperty
    {
        public ViewProperty(string name, SortDirection sorting, CriteriaOperator property, bool group)
        {
            Name = name; Sorting = sorting; Property = property; Group = group;
        }
        public string Name { get; set; }
        public CriteriaOperator Property { get; set; }
        public SortDirection Sorting { get; set; }
        public bool Group { get; set; }
    }

    /// <summary>
    /// Only None is defined in this stub. XPO's SortDirection also has Ascending and Descending.
    /// </summary>
    public enum SortDirection { None }

    public class ViewPropertiesCollection : List<ViewProperty>
    {
        public ViewProperty this[string name] { get { return this.FirstOrDefault(p => p.Name == name); } }
    }

    /// <summary>Представление: строка на объект, колонка на путь или выражение.</summary>
    public class XPView : IList, ITypedList
    {
        private List<ViewRecord> _records;
        private PropertyDescriptorCollection _descriptors;
        private CriteriaOperator _criteria;
        private SortingCollection _sorting = new SortingCollection();
        private bool _selectDeleted;

        public XPView(Session session, Type objType, string properties) : this(session, objType, properties, null) { }
        public XPView(Session session, Type objType, string properties, CriteriaOperator criteria)
        {
            Session = session;
            ObjectClassInfo = session.GetClassInfo(objType);
            Properties = new ViewPropertiesCollection();
            _criteria = criteria;
            if (properties != null)
                foreach (string p in properties.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
                    Properties.Add(new ViewProperty(p, SortDirection.None, new OperandProperty(p), false));
        }

        public Session Session { get; private set; }
        public XPClassInfo ObjectClassInfo { get; private set; }
        public ViewPropertiesCollection Properties { get; private set; }

        public CriteriaOperator Criteria { get { return _criteria; } set { _criteria = value; Reload(); } }
        public SortingCollection Sorting { get { return _sorting; } set { _sorting = value ?? new SortingCollection(); Reload(); } }
        /// <summary>Показывать и строки, помеченные удалёнными.</summary>
        public bool SelectDeleted { get { return _selectDeleted; } set { _selectDeleted = value; Reload(); } }

        public ViewProperty AddProperty(string name, string property) { return AddProperty(name, CriteriaOperator.Parse(property)); }

        public ViewProperty AddProperty(string name, CriteriaOperator property)
        {
            var vp = new ViewProperty(name, SortDirection.None, property, false);
            Properties.Add(vp);
            Reload();
            return vp;
        }

        public void Reload() { _records = null; _descriptors = null; }

        private List<ViewRecord> Records
        {
            get
            {
                if (_records == null)
                {
                    var objs = Session.LoadObjects(ObjectClassInfo, _criteria, _selectDeleted);
                    objs = Session.Sort(objs, _sorting, null);
                    // One row is built per loaded object, and the Sorting and Group values of the
                    // view properties are ignored. XPO's XPView sorts by each property's Sorting
                    // and groups rows on its Group properties.
                    _records = objs.Select(o => new ViewRecord(this, Properties.Select(p => ToViewValue(Evaluator.Evaluate(p.Property, o))).ToArray())).ToList();
                }
                return _records;
            }
        }

        private static object ToViewValue(object v)
        {
            var xp = v as XPBaseObject;
            return xp != null ? xp.ClassInfo.KeyProperty.GetValue(xp) : v;
        }

        internal PropertyDescriptorCollection Descriptors
        {
            get
            {
                if (_descriptors == null || _descriptors.Count != Properties.Count)
                    _descriptors = new PropertyDescriptorCollection(Properties.Select((p, i) =>
                        (PropertyDescriptor)new ViewRecordDescriptor(p.Name, i, Evaluator.GetExpressionType(p.Property, ObjectClassInfo))).ToArray());
                return _descriptors;
            }
        }

        public int Count { get { return Records.Count; } }
        public ViewRecord this[int index] { get { return Records[index]; } }
        object IList.this[int index] { get { return Records[index]; } set { throw new NotSupportedException(); } }
        public IEnumerator GetEnumerator() { return Records.GetEnumerator(); }
        public bool Contains(object value) { return Records.Contains(value as ViewRecord); }
        public int IndexOf(object value) { return Records.IndexOf(value as ViewRecord); }
        int IList.Add(object value) { throw new NotSupportedException(); }
        void IList.Clear() { throw new NotSupportedException(); }
        void IList.Insert(int index, object value) { throw new NotSupportedException(); }
        void IList.Remove(object value) { throw new NotSupportedException(); }
        void IList.RemoveAt(int index) { throw new NotSupportedException(); }
        public bool IsReadOnly { get { return true; } }
        public bool IsFixedSize { get { return true; } }
        public void CopyTo(Array array, int index) { ((ICollection)Records).CopyTo(array, index); }
        public object SyncRoot { get { return this; } }
        public bool IsSynchronized { get { return false; } }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) { return Descriptors; }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return ObjectClassInfo.ClassType.Name; }
    }

    /// <summary>Строка представления: значения по именам свойств представления.</summary>
    public class ViewRecord : ICustomTypeDescriptor
    {
        private readonly object[] _values;

        internal ViewRecord(XPView view, object[] values) { View = view; _values = values; }

        public XPView View { get; private set; }

        public object this[int index] { get { return _values[index]; } }
        internal void SetValue(int index, object value) { _values[index] = value; }
        public object this[string name]
        {
            get
            {
                int i = View.Properties.FindIndex(p => p.Name == name);
                if (i < 0) throw new ArgumentException("The view has no property " + name);
                return _values[i];
            }
        }

        AttributeCollection ICustomTypeDescriptor.GetAttributes() { return AttributeCollection.Empty; }
        string ICustomTypeDescriptor.GetClassName() { return typeof(ViewRecord).FullName; }
        string ICustomTypeDescriptor.GetComponentName() { return null; }
        TypeConverter ICustomTypeDescriptor.GetConverter() { return null; }
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return null; }
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return null; }
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return null; }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return EventDescriptorCollection.Empty; }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() { return View.Descriptors; }
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes) { return View.Descriptors; }
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }
    }

    internal class ViewRecordDescriptor : PropertyDescriptor
    {
        private readonly int _index;
        private readonly Type _type;
        public ViewRecordDescriptor(string name, int index, Type type) : base(name, null) { _index = index; _type = type; }
        public override Type ComponentType { get { return typeof(ViewRecord); } }
        public override bool IsReadOnly { get { return false; } }
        public override Type PropertyType { get { return _type; } }
        public override bool CanResetValue(object component) { return false; }
        public override object GetValue(object component) { return ((ViewRecord)component)[_index]; }
        public override void ResetValue(object component) { }
        /// <summary>Значение меняется только в строке представления (в базу не пишется).</summary>
        public override void SetValue(object component, object value) { ((ViewRecord)component).SetValue(_index, value); }
        public override bool ShouldSerializeValue(object component) { return false; }
    }
}
