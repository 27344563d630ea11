// Replacement of XPO metadata: persistent classes and members read from the program's types by reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo;

namespace DevExpress.Xpo
{
    /// <summary>
    /// Builds persistence metadata by reflection. XPDictionary keeps one XPClassInfo for each
    /// concrete XPBaseObject subclass, leaving out XPBaseObject and XPObject themselves. The map is
    /// filled lazily by QueryClassInfo and by scanning the loaded assemblies that reference this
    /// one. Each XPClassInfo collects XPMemberInfo entries from its public declared fields and
    /// read-write properties of mappable types, plus XPCollection properties that carry an
    /// Association. The key comes from [Key] or XPObject.Oid at the root class and is inherited by
    /// subclasses. The attributes here only hold values for the metadata to read.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class SizeAttribute : Attribute
    {
        public const int Unlimited = -1;
        public SizeAttribute(int size) { Size = size; }
        public int Size { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class KeyAttribute : Attribute
    {
        public KeyAttribute() { }
        public KeyAttribute(bool autoGenerate) { AutoGenerate = autoGenerate; }
        public bool AutoGenerate { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class AssociationAttribute : Attribute
    {
        public AssociationAttribute(string name) { Name = name; }
        /// <summary>
        /// The elementType argument is ignored, unlike XPO's AssociationAttribute, which keeps it
        /// as the collection's element type.
        /// </summary>
        public AssociationAttribute(string name, Type elementType) : this(name) { }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public class MemberDesignTimeVisibilityAttribute : Attribute
    {
        public MemberDesignTimeVisibilityAttribute(bool isVisible) { IsVisible = isVisible; }
        public bool IsVisible { get; private set; }
    }

    /// <summary>Подпись члена для таблиц и форм.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public class DisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        public DisplayNameAttribute(string displayName) : base(displayName) { }
    }
}

namespace DevExpress.Xpo.Metadata
{
    /// <summary>Словарь постоянных классов; один общий на процесс.</summary>
    public class XPDictionary
    {
        internal static readonly XPDictionary Default = new XPDictionary();
        /// <summary>
        /// These fields are static, so every XPDictionary instance shares one set of class infos,
        /// unlike XPO, where each dictionary holds its own.
        /// </summary>
        private static readonly Dictionary<Type, XPClassInfo> _classes = new Dictionary<Type, XPClassInfo>();
        private static readonly object _sync = new object();
        private static int _scannedAssemblies;
        private static List<XPClassInfo> _list;

        public XPClassInfo GetClassInfo(object theObject)
        {
            return theObject == null ? null : GetClassInfo(theObject.GetType());
        }

        public XPClassInfo GetClassInfo(Type classType)
        {
            XPClassInfo ci = QueryClassInfo(classType);
            if (ci == null) throw new ArgumentException("Type " + classType + " is not a persistent class");
            return ci;
        }

        public XPClassInfo QueryClassInfo(Type classType)
        {
            if (!XPClassInfo.IsPersistentType(classType)) return null;
            lock (_sync)
            {
                XPClassInfo ci;
                if (!_classes.TryGetValue(classType, out ci))
                {
                    ci = new XPClassInfo(this, classType);
                    _classes[classType] = ci;
                    _list = null;
                }
                return ci;
            }
        }

        /// <summary>Все постоянные классы загруженных сборок программы.</summary>
        public ICollection<XPClassInfo> Classes
        {
            get
            {
                Scan();
                lock (_sync) return _list ?? (_list = _classes.Values.ToList());
            }
        }

        internal XPClassInfo FindClassByName(string name)
        {
            foreach (var ci in Classes) if (ci.ClassType.Name == name || ci.FullName == name) return ci;
            return null;
        }

        private void Scan()
        {
            var asms = AppDomain.CurrentDomain.GetAssemblies();
            if (asms.Length == _scannedAssemblies) return;
            string me = typeof(XPDictionary).Assembly.GetName().Name;
            foreach (var a in asms)
            {
                if (a.IsDynamic || !a.GetReferencedAssemblies().Any(n => n.Name == me)) continue;
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types) QueryClassInfo(t);
            }
            _scannedAssemblies = asms.Length;
        }
    }

    /// <summary>Постоянный класс: таблица с именем класса, колонка на каждый постоянный член.</summary>
    public class XPClassInfo
    {
        private readonly List<XPMemberInfo> _own = new List<XPMemberInfo>();
        private readonly List<XPMemberInfo> _collections = new List<XPMemberInfo>();
        private List<XPMemberInfo> _all;
        private Dictionary<string, XPMemberInfo> _byName;

        internal static bool IsPersistentType(Type t)
        {
            return t != null && t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition && typeof(XPBaseObject).IsAssignableFrom(t)
                && t != typeof(XPBaseObject) && t != typeof(XPObject);
        }

        internal XPClassInfo(XPDictionary dictionary, Type type)
        {
            Dictionary = dictionary;
            ClassType = type;
            BaseClass = dictionary.QueryClassInfo(type.BaseType);
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            var declared = new List<MemberInfo>();
            if (BaseClass == null)
            {
                // Ключ корневого класса: свой [Key] или Oid из XPObject.
                for (Type t = type.BaseType; t != null && t != typeof(XPBaseObject); t = t.BaseType)
                    declared.AddRange(t.GetMembers(flags).Where(m => m is FieldInfo || m is PropertyInfo));
            }
            declared.AddRange(type.GetMembers(flags).Where(m => m is FieldInfo || m is PropertyInfo).OrderBy(m => m.MetadataToken));
            foreach (var m in declared)
            {
                var mi = XPMemberInfo.TryCreate(this, m);
                if (mi == null) continue;
                if (mi.IsCollection) _collections.Add(mi); else _own.Add(mi);
            }
            KeyProperty = BaseClass != null ? BaseClass.KeyProperty : _own.FirstOrDefault(m => m.IsKey);
            if (KeyProperty == null) throw new InvalidOperationException("Persistent class " + type + " has no key member");
        }

        public XPDictionary Dictionary { get; private set; }
        public Type ClassType { get; private set; }
        public string FullName { get { return ClassType.FullName; } }
        public string TableName { get { return ClassType.Name; } }
        public XPClassInfo BaseClass { get; private set; }
        public XPMemberInfo KeyProperty { get; private set; }
        /// <summary>
        /// This is fixed at true, unlike XPO, where a class marked NonPersistent reports false.
        /// </summary>
        public bool IsPersistent { get { return true; } }

        /// <summary>Члены, хранимые в таблице этого класса (без ключа подкласса).</summary>
        internal IList<XPMemberInfo> OwnMembers { get { return _own; } }

        /// <summary>Цепочка классов от корневого до этого.</summary>
        internal List<XPClassInfo> Chain
        {
            get
            {
                var chain = new List<XPClassInfo>();
                for (var c = this; c != null; c = c.BaseClass) chain.Insert(0, c);
                return chain;
            }
        }

        internal XPClassInfo Root { get { return Chain[0]; } }

        /// <summary>Этот класс и все его постоянные подклассы.</summary>
        internal IEnumerable<XPClassInfo> Hierarchy
        {
            get { return Dictionary.Classes.Where(c => ClassType.IsAssignableFrom(c.ClassType)); }
        }

        public IEnumerable<XPMemberInfo> PersistentProperties
        {
            get
            {
                if (_all == null) _all = Chain.SelectMany(c => c._own).ToList();
                return _all;
            }
        }

        public IEnumerable<XPMemberInfo> CollectionProperties
        {
            get { return Chain.SelectMany(c => c._collections); }
        }

        public IEnumerable<XPMemberInfo> Members { get { return PersistentProperties.Concat(CollectionProperties); } }

        public XPMemberInfo FindMember(string name)
        {
            if (_byName == null)
            {
                var d = new Dictionary<string, XPMemberInfo>();
                foreach (var m in Members) d[m.Name] = m;
                _byName = d;
            }
            XPMemberInfo r;
            return _byName.TryGetValue(name, out r) ? r : null;
        }

        public XPMemberInfo GetMember(string name)
        {
            var m = FindMember(name);
            if (m == null) throw new InvalidOperationException("The '" + name + "' member is not found in " + FullName);
            return m;
        }

        public object CreateNewObject(Session session)
        {
            var ctor = ClassType.GetConstructor(new[] { typeof(Session) });
            if (ctor != null) return ctor.Invoke(new object[] { session });
            var o = (XPBaseObject)Activator.CreateInstance(ClassType);
            o.AttachSession(session);
            return o;
        }

        public override string ToString() { return FullName; }
    }

    /// <summary>Постоянный член класса (поле или свойство) либо коллекция ассоциации.</summary>
    public class XPMemberInfo
    {
        private readonly FieldInfo _field;
        private readonly PropertyInfo _prop;

        protected XPMemberInfo(XPClassInfo owner, string name, Type type)
        {
            Owner = owner; Name = name; MemberType = type;
        }

        private XPMemberInfo(XPClassInfo owner, MemberInfo m, Type type) : this(owner, m.Name, type)
        {
            _field = m as FieldInfo;
            _prop = m as PropertyInfo;
            Attributes = m.GetCustomAttributes(true).Cast<Attribute>().ToArray();
            var key = Attributes.OfType<KeyAttribute>().FirstOrDefault();
            IsKey = key != null || (m.DeclaringType == typeof(XPObject) && m.Name == "Oid");
            IsAutoGenerate = m.DeclaringType == typeof(XPObject) || (key != null && key.AutoGenerate);
            var size = Attributes.OfType<SizeAttribute>().FirstOrDefault();
            Size = size != null ? size.Size : 100;
            var assoc = Attributes.OfType<AssociationAttribute>().FirstOrDefault();
            if (assoc != null) AssociationName = assoc.Name;
        }

        internal static XPMemberInfo TryCreate(XPClassInfo owner, MemberInfo m)
        {
            Type type;
            var f = m as FieldInfo;
            var p = m as PropertyInfo;
            if (f != null) { if (f.IsInitOnly || f.IsLiteral) return null; type = f.FieldType; }
            else
            {
                if (p.GetIndexParameters().Length > 0 || p.GetGetMethod() == null) return null;
                type = p.PropertyType;
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(XPCollection<>))
                {
                    var mi = new XPMemberInfo(owner, m, type);
                    if (mi.AssociationName == null) return null;
                    mi.IsCollection = true;
                    return mi;
                }
                if (p.GetSetMethod() == null) return null;
            }
            if (!IsMappable(type)) return null;
            return new XPMemberInfo(owner, m, type);
        }

        private static bool IsMappable(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(TimeSpan)
                || t == typeof(Guid) || t == typeof(byte[]) || t == typeof(object) || XPClassInfo.IsPersistentType(t);
        }

        public XPClassInfo Owner { get; private set; }
        public string Name { get; private set; }
        public Type MemberType { get; private set; }
        public Attribute[] Attributes { get; private set; }
        public bool IsKey { get; private set; }
        public bool IsAutoGenerate { get; private set; }
        public int Size { get; private set; }
        public string AssociationName { get; private set; }
        public bool IsCollection { get; private set; }
        public virtual bool IsPersistent { get { return !IsCollection; } }

        public XPClassInfo ReferenceType
        {
            get { return IsCollection ? null : Owner.Dictionary.QueryClassInfo(MemberType); }
        }

        public XPClassInfo CollectionElementType
        {
            get { return IsCollection ? Owner.Dictionary.QueryClassInfo(MemberType.GetGenericArguments()[0]) : null; }
        }

        /// <summary>Ссылочный член другой стороны ассоциации (для коллекции).</summary>
        internal XPMemberInfo AssociatedReference
        {
            get
            {
                var el = CollectionElementType;
                return el == null ? null : el.PersistentProperties.FirstOrDefault(m => m.AssociationName == AssociationName && m.ReferenceType != null
                    && Owner.ClassType.IsAssignableFrom(m.ReferenceType.ClassType));
            }
        }

        public virtual object GetValue(object theObject)
        {
            if (_field != null) return _field.GetValue(theObject);
            return _prop.GetValue(theObject, null);
        }

        public virtual void SetValue(object theObject, object value)
        {
            if (_field != null) _field.SetValue(theObject, value);
            else _prop.SetValue(theObject, value, null);
        }

        public override string ToString() { return Name; }
    }
}

namespace DevExpress.Xpo.Metadata.Helpers
{
    /// <summary>Служебное поле (GCRecord): признак удалённой записи.</summary>
    public class ServiceField : XPMemberInfo
    {
        internal ServiceField(XPClassInfo owner, string name, Type type) : base(owner, name, type) { }
        public override object GetValue(object theObject) { return ((XPBaseObject)theObject).GCRecordValue; }
        public override void SetValue(object theObject, object value) { ((XPBaseObject)theObject).GCRecordValue = value as int?; }
    }
}
