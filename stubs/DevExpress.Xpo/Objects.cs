// Replacement of XPO persistent objects: XPBaseObject / XPObject stored through their Session.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public interface IXPSimpleObject
    {
        Session Session { get; }
        XPClassInfo ClassInfo { get; }
    }

    public interface IXPObject : IXPSimpleObject { }

    /// <summary>Постоянный объект с ключом, объявленным в классе ([Key]).</summary>
    public abstract class XPBaseObject : IXPObject, ICustomTypeDescriptor
    {
        private Session _session;
        private readonly Dictionary<string, XPBaseCollection> _collections = new Dictionary<string, XPBaseCollection>();

        /// <summary>Значения колонок при последнем чтении/записи (null — объект ещё не сохранён).</summary>
        internal Dictionary<string, object> Snapshot;
        internal int? GCRecordValue;

        protected XPBaseObject() : this(XpoDefault.Session) { }
        protected XPBaseObject(Session session) { _session = session; }

        internal void AttachSession(Session session) { _session = session; }

        [Browsable(false)]
        public Session Session { get { return _session; } }

        [Browsable(false)]
        public XPClassInfo ClassInfo { get { return XPDictionary.Default.GetClassInfo(GetType()); } }

        [Browsable(false)]
        public bool IsDeleted { get { return GCRecordValue != null; } }

        internal bool IsNewObject { get { return Snapshot == null; } }
        internal IEnumerable<XPBaseCollection> LoadedCollections { get { return _collections.Values; } }

        public virtual void Save() { Session.Save(this); }
        public virtual void Delete() { Session.Delete(this); }
        public void Reload() { Session.Reload(this); }

        /// <summary>Значение члена по имени (постоянного или любого открытого свойства/поля класса).</summary>
        public object GetMemberValue(string propertyName)
        {
            var m = ClassInfo.FindMember(propertyName);
            if (m != null) return m.GetValue(this);
            var p = GetType().GetProperty(propertyName);
            if (p != null) return p.GetValue(this, null);
            var f = GetType().GetField(propertyName);
            if (f != null) return f.GetValue(this);
            throw new InvalidOperationException("The '" + propertyName + "' member is not found in " + GetType().FullName);
        }

        public void SetMemberValue(string propertyName, object newValue)
        {
            var m = ClassInfo.GetMember(propertyName);
            m.SetValue(this, ValueConverter.ChangeType(newValue, m.MemberType, Session, m.ReferenceType));
        }

        /// <summary>
        /// Only stores the new value and reports whether it changed. XPO's SetPropertyValue also
        /// raises the change notification (OnChanged) for the property, but this stub raises
        /// nothing.
        /// </summary>
        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            propertyValueHolder = newValue;
            return true;
        }


        /// <summary>Коллекция ассоциации: объекты, чья ссылка указывает на этот объект.</summary>
        protected XPCollection<T> GetCollection<T>(string propertyName)
        {
            XPBaseCollection c;
            if (!_collections.TryGetValue(propertyName, out c))
            {
                var member = ClassInfo.GetMember(propertyName);
                c = new XPCollection<T>(Session, this, member.AssociatedReference
                    ?? throw new InvalidOperationException("No reference for association " + member.AssociationName));
                _collections[propertyName] = c;
            }
            return (XPCollection<T>)c;
        }

        #region ICustomTypeDescriptor
        AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        string ICustomTypeDescriptor.GetClassName() { return GetType().FullName; }
        string ICustomTypeDescriptor.GetComponentName() { return null; }
        TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return null; }
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return null; }
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return null; }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return EventDescriptorCollection.Empty; }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() { return GetMemberDescriptors(ClassInfo); }
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes) { return GetMemberDescriptors(ClassInfo); }
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }

        internal static PropertyDescriptorCollection GetMemberDescriptors(XPClassInfo ci)
        {
            return new PropertyDescriptorCollection(ci.PersistentProperties.Select(m => (PropertyDescriptor)new MemberDescriptor(m)).ToArray());
        }
        #endregion

        private class MemberDescriptor : PropertyDescriptor
        {
            private readonly XPMemberInfo _m;
            public MemberDescriptor(XPMemberInfo m) : base(m.Name, m.Attributes) { _m = m; }
            public override Type ComponentType { get { return _m.Owner.ClassType; } }
            public override bool IsReadOnly { get { return false; } }
            public override Type PropertyType { get { return _m.MemberType; } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return _m.GetValue(component); }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { _m.SetValue(component, value); }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }

    /// <summary>Постоянный объект с автоматическим целочисленным ключом Oid.</summary>
    public abstract class XPObject : XPBaseObject
    {
        protected XPObject() { }
        protected XPObject(Session session) : base(session) { }

        [Key(true)]
        public int Oid { get; set; }
    }
}
