// Replacement of XPO collections: lazily loaded object lists (criteria, sorting, association collections).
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
    public class SortProperty
    {
        public SortProperty() { }
        public SortProperty(string propertyName, SortingDirection direction) : this(new OperandProperty(propertyName), direction) { }
        public SortProperty(CriteriaOperator property, SortingDirection direction) { Property = property; Direction = direction; }
        public CriteriaOperator Property { get; set; }
        public SortingDirection Direction { get; set; }
        public string PropertyName
        {
            get { var p = Property as OperandProperty; return p != null ? p.PropertyName : Convert.ToString(Property); }
            set { Property = new OperandProperty(value); }
        }
    }

    public class SortingCollection : List<SortProperty>
    {
        public SortingCollection() { }
        public SortingCollection(params SortProperty[] sortProperties) { if (sortProperties != null) AddRange(sortProperties.Where(s => s != null)); }
    }

    /// <summary>Список постоянных объектов, читаемый при первом обращении.</summary>
    public abstract class XPBaseCollection : IList, ITypedList, IDisposable
    {
        private List<object> _items = new List<object>();
        private readonly List<object> _added = new List<object>();
        private List<object> _visible;
        private bool _loaded;
        private int _deleteCount;
        private CriteriaOperator _criteria;
        private SortingCollection _sorting;
        private readonly XPBaseObject _owner;
        private readonly XPMemberInfo _ownerRef;

        protected XPBaseCollection(Session session, XPClassInfo classInfo, CriteriaOperator criteria, SortProperty[] sorting)
        {
            Session = session ?? XpoDefault.Session;
            ObjectClassInfo = classInfo;
            _criteria = criteria;
            _sorting = new SortingCollection(sorting);
        }

        /// <summary>Коллекция ассоциации: объекты, у которых ссылка ownerRef указывает на owner.</summary>
        protected XPBaseCollection(Session session, XPBaseObject owner, XPMemberInfo ownerRef)
            : this(session, ownerRef.Owner.Dictionary.GetClassInfo(ownerRef.Owner.ClassType), null, null)
        {
            _owner = owner;
            _ownerRef = ownerRef;
            _criteria = new BinaryOperator(ownerRef.Name, owner);
        }

        public Session Session { get; private set; }
        public XPClassInfo ObjectClassInfo { get; protected set; }
        public bool SelectDeleted { get; set; }

        public CriteriaOperator Criteria
        {
            get { return _criteria; }
            set { _criteria = value; Reload(); }
        }

        public SortingCollection Sorting
        {
            get { return _sorting; }
            set { _sorting = value ?? new SortingCollection(); _visible = null; }
        }

        public void Reload() { _loaded = false; _visible = null; }

        /// <summary>Отпускает прочитанные объекты (при следующем обращении коллекция читается заново).</summary>
        public void Dispose() { _items = new List<object>(); _added.Clear(); Reload(); }

        internal IEnumerable<object> Materialized { get { return _loaded ? _items : _added; } }

        internal void RemoveDeleted()
        {
            _items.RemoveAll(o => ((XPBaseObject)o).IsDeleted);
            _added.RemoveAll(o => ((XPBaseObject)o).IsDeleted);
            _visible = null;
        }

        protected void CopyFrom(XPBaseCollection source)
        {
            _items = source.Items.ToList();
            _loaded = true;
        }

        private List<object> Items
        {
            get
            {
                if (!_loaded)
                {
                    var loaded = _owner != null && _owner.IsNewObject ? new List<XPBaseObject>()
                        : Session.LoadObjects(ObjectClassInfo, _criteria, SelectDeleted);
                    _items = loaded.Cast<object>().ToList();
                    foreach (var a in _added) if (!_items.Contains(a)) _items.Add(a);
                    _added.Clear();
                    _loaded = true;
                    _visible = null;
                }
                if (_visible == null || _deleteCount != Session.DeleteCount)
                {
                    _deleteCount = Session.DeleteCount;
                    var objs = _items.Cast<XPBaseObject>().Where(o => SelectDeleted || !o.IsDeleted);
                    _visible = Session.Sort(objs, _sorting, null).Cast<object>().ToList();
                }
                return _visible;
            }
        }

        public int Count { get { return Items.Count; } }
        public object this[int index] { get { return Items[index]; } set { throw new NotSupportedException(); } }
        object IList.this[int index] { get { return Items[index]; } set { throw new NotSupportedException(); } }

        public int Add(object newObject)
        {
            if (_ownerRef != null && _ownerRef.GetValue(newObject) != _owner) _ownerRef.SetValue(newObject, _owner);
            if (_loaded) { if (!_items.Contains(newObject)) _items.Add(newObject); _visible = null; return Items.IndexOf(newObject); }
            if (!_added.Contains(newObject)) _added.Add(newObject);
            // Before the first load, the returned index counts only objects added since the last
            // load or Reload, not the whole collection. Unlike XPO, where Add gives the object's
            // position in the collection, this number can differ from IndexOf once the stored
            // objects are read in.
            return _added.Count - 1;
        }

        public void AddRange(ICollection objects) { foreach (var o in objects) Add(o); }

        public void Remove(object theObject)
        {
            if (_ownerRef != null && _ownerRef.GetValue(theObject) == _owner) _ownerRef.SetValue(theObject, null);
            _added.Remove(theObject);
            if (_loaded && _items.Remove(theObject)) _visible = null;
        }

        public bool Contains(object value) { return Items.Contains(value); }
        public int IndexOf(object value) { return Items.IndexOf(value); }
        public void Clear() { foreach (var o in Items.ToList()) Remove(o); }
        void IList.Insert(int index, object value) { Add(value); }
        void IList.RemoveAt(int index) { Remove(Items[index]); }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public void CopyTo(Array array, int index) { ((ICollection)Items).CopyTo(array, index); }
        public object SyncRoot { get { return this; } }
        public bool IsSynchronized { get { return false; } }
        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) { return XPBaseObject.GetMemberDescriptors(ObjectClassInfo); }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return ObjectClassInfo.ClassType.Name; }
    }

    public class XPCollection : XPBaseCollection
    {
        public XPCollection(Session session, Type objType) : this(session, objType, null) { }
        public XPCollection(Session session, Type objType, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, (session ?? XpoDefault.Session).GetClassInfo(objType), theCriteria, sortProperties) { }

        /// <summary>Копия объектов другой коллекции.</summary>
        public XPCollection(XPBaseCollection originalCollection)
            : base(originalCollection.Session, originalCollection.ObjectClassInfo, null, null)
        {
            CopyFrom(originalCollection);
        }
    }

    public class XPCollection<T> : XPBaseCollection, IEnumerable<T>
    {
        public XPCollection(Session session) : this(session, null) { }
        public XPCollection(Session session, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, (session ?? XpoDefault.Session).GetClassInfo(typeof(T)), theCriteria, sortProperties) { }
        internal XPCollection(Session session, XPBaseObject owner, XPMemberInfo ownerRef) : base(session, owner, ownerRef)
        {
            ObjectClassInfo = (session ?? XpoDefault.Session).GetClassInfo(typeof(T));
        }

        public new T this[int index] { get { return (T)base[index]; } }
        public int Add(T newObject) { return base.Add(newObject); }
        public void AddRange(IEnumerable<T> objects) { foreach (var o in objects) Add(o); }
        public void Remove(T theObject) { base.Remove(theObject); }

        public new IEnumerator<T> GetEnumerator()
        {
            foreach (object o in (IEnumerable)this) yield return (T)o;
        }
    }
}
