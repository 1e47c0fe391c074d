// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the NHibernate mapping of the
// Poco classes of every loaded Evrenia assembly, by the naming rules that the given SQL shows, with the
// exceptions written as ClassMapping<T> classes in those assemblies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Mapping;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using NHibernate.Properties;
using NHibernate.Type;

namespace Evrenia.FrameworkDAL.Config.Nhibernate
{
    /// <summary>
    /// Every public class of a namespace containing ".Poco" is an entity, mapped by these rules:
    /// table M&lt;CLASS&gt; for a class on GB4Master, T&lt;CLASS&gt; on GB4Transaction; a class whose name
    /// already starts with T or M and a word (TLeave, MAllocation) is its own table name and is named
    /// without that letter in its columns (LEAVEID); any other class takes the letter of the class whose
    /// name its name extends (AdjustmentDetail of Adjustment), else M.
    /// Key &lt;CLASS&gt;ID from property Id (an unnamed key where the class has none), filled by the column's
    /// sequence. Code and Name take the class name in front (EMPLOYEECODE); a reference P is column PID;
    /// other properties keep their name in upper case. A class under Poco.Reporting reads the table of the
    /// entity it reports on (AdvanceReport: Advance's table and columns), read-only. References write no
    /// foreign keys; collections of entities are inverse one-to-many by the child's reference column.
    /// Members of other types (DTOs, object, lists of DTOs) and members without a setter are not mapped.
    /// </summary>
    internal sealed class PocoMapping
    {
        // PostgreSQL's reserved words; such a column is quoted, in lower case like the unquoted names.
        private static readonly HashSet<string> Reserved = new HashSet<string>((
            "ALL ANALYSE ANALYZE AND ANY ARRAY AS ASC ASYMMETRIC AUTHORIZATION BINARY BOTH CASE CAST CHECK COLLATE " +
            "COLLATION COLUMN CONCURRENTLY CONSTRAINT CREATE CROSS CURRENT_CATALOG CURRENT_DATE CURRENT_ROLE " +
            "CURRENT_SCHEMA CURRENT_TIME CURRENT_TIMESTAMP CURRENT_USER DEFAULT DEFERRABLE DESC DISTINCT DO ELSE END " +
            "EXCEPT FALSE FETCH FOR FOREIGN FREEZE FROM FULL GRANT GROUP HAVING ILIKE IN INITIALLY INNER INTERSECT " +
            "INTO IS ISNULL JOIN LATERAL LEADING LEFT LIKE LIMIT LOCALTIME LOCALTIMESTAMP NATURAL NOT NOTNULL NULL " +
            "OFFSET ON ONLY OR ORDER OUTER OVERLAPS PLACING PRIMARY REFERENCES RETURNING RIGHT SELECT SESSION_USER " +
            "SIMILAR SOME SYMMETRIC TABLE TABLESAMPLE THEN TO TRAILING TRUE UNION UNIQUE USER USING VARIADIC " +
            "VERBOSE WHEN WHERE WINDOW WITH").Split(' '));

        private readonly List<Type> classMappings;
        private readonly HashSet<Type> entities = new HashSet<Type>();
        private readonly Dictionary<Type, Type> reports = new Dictionary<Type, Type>();
        private readonly Dictionary<Type, PersistentClass> bound = new Dictionary<Type, PersistentClass>();

        public static List<Assembly> Assemblies()
        {
            try { Assembly.Load("Evrenia.PayrollDAL"); } catch (FileNotFoundException) { }
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && a.GetName().Name.StartsWith("Evrenia"))
                .OrderBy(a => a.GetName().Name == "Evrenia.PayrollDAL" ? 0 : 1).ThenBy(a => a.GetName().Name).ToList();
        }

        public PocoMapping(IEnumerable<Assembly> assemblies)
        {
            List<Type> types = assemblies.SelectMany(TypesOf).ToList();
            classMappings = types.Where(t => !t.IsAbstract && typeof(IConformistHoldersProvider).IsAssignableFrom(t)).ToList();
            foreach (Type t in types.Where(IsPoco))
            {
                if (t.Namespace.EndsWith(".Reporting")) reports[t] = null;
                else entities.Add(t);
            }
            foreach (Type report in reports.Keys.ToList())
            {
                string home = report.Namespace.Substring(0, report.Namespace.Length - ".Reporting".Length);
                reports[report] = entities.Where(e => e.Name == EntityName(report))
                    .OrderBy(e => e.Namespace == home ? 0 : 1).FirstOrDefault();
            }
        }

        public void AddTo(Configuration cfg)
        {
            var inspector = new SimpleModelInspector();
            inspector.IsEntity((t, declared) => declared || IsMapped(t));
            inspector.IsRootEntity((t, declared) => declared || IsMapped(t));
            inspector.IsComponent((t, declared) => declared);
            inspector.IsPersistentId((m, declared) => declared || m.Name == "Id");
            inspector.IsPersistentProperty((m, declared) => declared || IsPersistent(m));
            inspector.IsProperty((m, declared) => declared || IsSimple(TypeOf(m)));
            inspector.IsManyToOne((m, declared) => declared || IsMapped(TypeOf(m)));
            inspector.IsOneToMany((m, declared) => declared || ElementOf(TypeOf(m)) != null);
            inspector.IsSet((m, declared) => declared || IsCollection(m, typeof(ISet<>)));
            inspector.IsBag((m, declared) => declared || (ElementOf(TypeOf(m)) != null && !IsCollection(m, typeof(ISet<>))));

            var mapper = new ModelMapper(inspector);
            mapper.BeforeMapClass += MapClass;
            mapper.BeforeMapProperty += (insp, member, map) =>
            {
                Type type = TypeOf(member.LocalMember);
                map.Column(c =>
                {
                    c.Name(ColumnOf(member.GetContainerEntity(insp), member.LocalMember.Name, false));
                    if (type == typeof(string)) c.SqlType("text");
                });
                if (type.IsValueType && Nullable.GetUnderlyingType(type) == null) map.Access(typeof(NullAsDefaultAccessor));
            };
            mapper.BeforeMapManyToOne += (insp, member, map) =>
            {
                map.Column(ColumnOf(member.GetContainerEntity(insp), member.LocalMember.Name, true));
                map.ForeignKey("none");
            };
            mapper.BeforeMapBag += (insp, member, map) => MapCollection(member.GetContainerEntity(insp), member.LocalMember, map);
            mapper.BeforeMapSet += (insp, member, map) => MapCollection(member.GetContainerEntity(insp), member.LocalMember, map);
            mapper.AddMappings(classMappings);

            // Entities first: the reports then read the tables and columns their entities ended up with.
            var imported = new HashSet<string>();
            foreach (Type entity in entities.OrderBy(Preference))
                Add(cfg, mapper, entity, imported);
            foreach (Type entity in entities)
                bound[entity] = cfg.GetClassMapping(entity);
            foreach (Type report in reports.Keys.OrderBy(Preference))
                Add(cfg, mapper, report, imported);
            ReadOnlyRepeatedColumns(cfg);
        }

        private static void Add(Configuration cfg, ModelMapper mapper, Type type, HashSet<string> imported)
        {
            var mapping = mapper.CompileMappingFor(new[] { type });
            // Two classes of one short name (CityReport of two modules): HQL's short name is the payroll one's.
            mapping.autoimport = imported.Add(type.Name);
            cfg.AddMapping(mapping);
        }

        private void MapClass(IModelInspector inspector, Type type, IClassAttributesMapper map)
        {
            bool isReport = reports.TryGetValue(type, out Type entity);
            string table, key;
            if (isReport && entity != null)
            {
                PersistentClass target = bound[entity];
                table = target.Table.Name;
                key = Name(target.Key.ColumnIterator.OfType<Column>().First());
            }
            else
            {
                table = isReport ? "M" + EntityName(type).ToUpperInvariant() : TableOf(type);
                key = ShortName(isReport ? EntityName(type) : type.Name).ToUpperInvariant() + "ID";
            }
            map.Table(table);
            bool named = type.GetProperty("Id") != null;
            map.Id(id =>
            {
                id.Column(key);
                id.Generator(Generators.Identity);
                if (!named) id.Type((IIdentifierType)NHibernateUtil.Int32);
            });
            map.Polymorphism(PolymorphismType.Explicit);
            if (type.IsSealed) map.Lazy(false);
            if (isReport)
            {
                map.Mutable(false);
                if (entity == null) map.SchemaAction(NHibernate.Mapping.ByCode.SchemaAction.None);
            }
        }

        private void MapCollection(Type owner, MemberInfo member, ICollectionPropertiesMapper map)
        {
            Type child = ElementOf(TypeOf(member));
            PropertyInfo back = child.GetProperties().FirstOrDefault(p => p.PropertyType == owner && IsPersistent(p));
            string column = back != null ? ColumnOf(child, back.Name, true)
                : ShortName(reports.ContainsKey(owner) ? EntityName(owner) : owner.Name).ToUpperInvariant() + "ID";
            map.Key(k => { k.Column(column); k.ForeignKey("none"); });
            map.Inverse(true);
        }

        private string ColumnOf(Type owner, string property, bool reference)
        {
            string prefix = owner.Name;
            if (reports.TryGetValue(owner, out Type entity))
            {
                if (entity != null)
                {
                    // The entity's column for the same member, or for its id member (BIZTransactionTypeClassId).
                    string column = ColumnIn(bound[entity], property) ?? (reference ? ColumnIn(bound[entity], property + "Id") : null);
                    if (column != null) return column;
                }
                prefix = EntityName(owner);
            }
            string name = property.ToUpperInvariant();
            if (property == "Code" || property == "Name") name = ShortName(prefix).ToUpperInvariant() + name;
            else if (reference) name += "ID";
            return Reserved.Contains(name) ? "`" + name.ToLowerInvariant() + "`" : name;
        }

        private static string ColumnIn(PersistentClass pc, string property)
        {
            Property match = pc.PropertyIterator.FirstOrDefault(p => p.Name == property);
            Column column = match?.ColumnIterator.OfType<Column>().FirstOrDefault();
            return column == null ? null : Name(column);
        }

        private static string Name(Column column) => column.IsQuoted ? "`" + column.Name + "`" : column.Name;

        private string TableOf(Type type)
        {
            string name = type.Name;
            if (ShortName(name) != name) return name.ToUpperInvariant();
            for (Type b = type.BaseType; b != null; b = b.BaseType)
            {
                if (b.Name == "GB4Master") return "M" + name.ToUpperInvariant();
                if (b.Name == "GB4Transaction" || b.Name == "GB4StandardTransaction") return "T" + name.ToUpperInvariant();
            }
            Type parent = entities.Where(e => e != type && e.Namespace == type.Namespace && name.StartsWith(e.Name))
                .OrderByDescending(e => e.Name.Length).FirstOrDefault();
            return (parent != null ? TableOf(parent).Substring(0, 1) : "M") + name.ToUpperInvariant();
        }

        // Two classes may map one column (OU and OUId both OUID): the later one only reads it.
        private static void ReadOnlyRepeatedColumns(Configuration cfg)
        {
            foreach (PersistentClass pc in cfg.ClassMappings)
            {
                var seen = new HashSet<string>(pc.Key.ColumnIterator.OfType<Column>().Select(c => c.Name.ToUpperInvariant()));
                foreach (Property property in pc.PropertyIterator.Where(p => !(p.Value is Collection)))
                {
                    List<string> columns = property.ColumnIterator.OfType<Column>().Select(c => c.Name.ToUpperInvariant()).ToList();
                    if (columns.Any(seen.Contains))
                    {
                        property.IsInsertable = false;
                        property.IsUpdateable = false;
                    }
                    else seen.UnionWith(columns);
                }
            }
        }

        private static string ShortName(string name) =>
            name.Length > 2 && (name[0] == 'T' || name[0] == 'M') && char.IsUpper(name[1]) && char.IsLower(name[2]) ? name.Substring(1) : name;

        private static string EntityName(Type report) => Regex.Replace(report.Name, "Reports?$", "");

        private static int Preference(Type type) => type.Assembly.GetName().Name == "Evrenia.PayrollDAL" ? 0 : 1;

        private bool IsMapped(Type type) => type != null && (entities.Contains(type) || reports.ContainsKey(type));

        private static bool IsPoco(Type t) =>
            t.IsClass && t.IsPublic && !t.IsAbstract && !t.IsGenericTypeDefinition && t.Namespace != null
            && t.Namespace.Contains(".Poco") && !t.Namespace.EndsWith(".Poco.Base") && !t.Name.StartsWith("GB4")
            && !t.Name.EndsWith("DTO") && t.GetConstructor(Type.EmptyTypes) != null;

        private bool IsPersistent(MemberInfo member) =>
            member is PropertyInfo p && p.GetGetMethod() != null && p.GetSetMethod() != null
            && p.GetIndexParameters().Length == 0 && p.DeclaringType.Namespace != null && p.DeclaringType.Namespace.Contains(".Poco")
            && (IsSimple(p.PropertyType) || IsMapped(p.PropertyType) || ElementOf(p.PropertyType) != null);

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal)
                || type == typeof(Guid) || type == typeof(TimeSpan) || type == typeof(DateTimeOffset) || type == typeof(byte[]);
        }

        private Type ElementOf(Type type)
        {
            if (!type.IsGenericType || !type.IsInterface) return null;
            Type definition = type.GetGenericTypeDefinition();
            bool collection = definition == typeof(IList<>) || definition == typeof(ICollection<>)
                || definition == typeof(IEnumerable<>) || definition == typeof(ISet<>);
            return collection && IsMapped(type.GetGenericArguments()[0]) ? type.GetGenericArguments()[0] : null;
        }

        private static bool IsCollection(MemberInfo member, Type definition) =>
            TypeOf(member) is Type t && t.IsGenericType && t.GetGenericTypeDefinition() == definition;

        private static Type TypeOf(MemberInfo member) =>
            member is PropertyInfo p ? p.PropertyType : member is FieldInfo f ? f.FieldType : typeof(void);

        private static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }

    /// <summary>
    /// Property access that reads a NULL column into a value-type property as its default (0,
    /// DateTime.MinValue), as SQL Server rows with unset columns are read by the DAL.
    /// </summary>
    public class NullAsDefaultAccessor : IPropertyAccessor
    {
        private readonly BasicPropertyAccessor basic = new BasicPropertyAccessor();

        public bool CanAccessThroughReflectionOptimizer => false;

        public IGetter GetGetter(Type theClass, string propertyName) => basic.GetGetter(theClass, propertyName);

        public ISetter GetSetter(Type theClass, string propertyName) => new Setter(basic.GetSetter(theClass, propertyName));

        [Serializable]
        private sealed class Setter : ISetter
        {
            private readonly ISetter inner;
            private readonly object empty;

            public Setter(ISetter inner)
            {
                this.inner = inner;
                empty = Activator.CreateInstance(inner.Method.GetParameters()[0].ParameterType);
            }

            public string PropertyName => inner.PropertyName;

            public MethodInfo Method => inner.Method;

            public void Set(object target, object value) => inner.Set(target, value ?? empty);
        }
    }
}
