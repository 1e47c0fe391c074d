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
        #region Variables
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
        #endregion

        public static List<Assembly> Assemblies()
        {
            try { Assembly.Load("Evrenia.PayrollDAL"); } catch (FileNotFoundException) { }
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(LoadedAssembly => !LoadedAssembly.IsDynamic && LoadedAssembly.GetName().Name.StartsWith("Evrenia"))
                .OrderBy(LoadedAssembly => LoadedAssembly.GetName().Name == "Evrenia.PayrollDAL" ? 0 : 1).ThenBy(LoadedAssembly => LoadedAssembly.GetName().Name).ToList();
        }

        public PocoMapping(IEnumerable<Assembly> Assemblies)
        {
            List<Type> Types = Assemblies.SelectMany(TypesOf).ToList();
            classMappings = Types.Where(Candidate => !Candidate.IsAbstract && typeof(IConformistHoldersProvider).IsAssignableFrom(Candidate)).ToList();
            foreach (Type Poco in Types.Where(IsPoco))
            {
                if (Poco.Namespace.EndsWith(".Reporting"))
                {
                    reports[Poco] = null;
                }
                else
                {
                    entities.Add(Poco);
                }
            }
            foreach (Type Report in reports.Keys.ToList())
            {
                string Home = Report.Namespace.Substring(0, Report.Namespace.Length - ".Reporting".Length);
                reports[Report] = entities.Where(Entity => Entity.Name == EntityName(Report))
                    .OrderBy(Entity => Entity.Namespace == Home ? 0 : 1).FirstOrDefault();
            }
        }

        public void AddTo(Configuration NhibernateConfiguration)
        {
            var Inspector = new SimpleModelInspector();
            Inspector.IsEntity((PocoType, Declared) => Declared || IsMapped(PocoType));
            Inspector.IsRootEntity((PocoType, Declared) => Declared || IsMapped(PocoType));
            Inspector.IsComponent((PocoType, Declared) => Declared);
            Inspector.IsPersistentId((Member, Declared) => Declared || Member.Name == "Id");
            Inspector.IsPersistentProperty((Member, Declared) => Declared || IsPersistent(Member));
            Inspector.IsProperty((Member, Declared) => Declared || IsSimple(TypeOf(Member)));
            Inspector.IsManyToOne((Member, Declared) => Declared || IsMapped(TypeOf(Member)));
            Inspector.IsOneToMany((Member, Declared) => Declared || ElementOf(TypeOf(Member)) != null);
            Inspector.IsSet((Member, Declared) => Declared || IsCollection(Member, typeof(ISet<>)));
            Inspector.IsBag((Member, Declared) => Declared || (ElementOf(TypeOf(Member)) != null && !IsCollection(Member, typeof(ISet<>))));

            var Mapper = new ModelMapper(Inspector);
            Mapper.BeforeMapClass += MapClass;
            Mapper.BeforeMapProperty += (ModelInspector, Member, Map) =>
            {
                Type PropertyType = TypeOf(Member.LocalMember);
                Map.Column(ColumnMapper =>
                {
                    ColumnMapper.Name(ColumnOf(Member.GetContainerEntity(ModelInspector), Member.LocalMember.Name, false));
                    if (PropertyType == typeof(string))
                    {
                        ColumnMapper.SqlType("text");
                    }
                });
                if (PropertyType.IsValueType && Nullable.GetUnderlyingType(PropertyType) == null)
                {
                    Map.Access(typeof(NullAsDefaultAccessor));
                }
            };
            Mapper.BeforeMapManyToOne += (ModelInspector, Member, Map) =>
            {
                Map.Column(ColumnOf(Member.GetContainerEntity(ModelInspector), Member.LocalMember.Name, true));
                Map.ForeignKey("none");
            };
            Mapper.BeforeMapBag += (ModelInspector, Member, Map) => MapCollection(Member.GetContainerEntity(ModelInspector), Member.LocalMember, Map);
            Mapper.BeforeMapSet += (ModelInspector, Member, Map) => MapCollection(Member.GetContainerEntity(ModelInspector), Member.LocalMember, Map);
            Mapper.AddMappings(classMappings);

            // Entities first: the reports then read the tables and columns their entities ended up with.
            var Imported = new HashSet<string>();
            foreach (Type Entity in entities.OrderBy(Preference))
            {
                Add(NhibernateConfiguration, Mapper, Entity, Imported);
            }
            foreach (Type Entity in entities)
            {
                bound[Entity] = NhibernateConfiguration.GetClassMapping(Entity);
            }
            foreach (Type Report in reports.Keys.OrderBy(Preference))
            {
                Add(NhibernateConfiguration, Mapper, Report, Imported);
            }
            ReadOnlyRepeatedColumns(NhibernateConfiguration);
        }

        private static void Add(Configuration NhibernateConfiguration, ModelMapper Mapper, Type PocoType, HashSet<string> Imported)
        {
            var Mapping = Mapper.CompileMappingFor(new[] { PocoType });
            // Two classes of one short name (CityReport of two modules): HQL's short name is the payroll one's.
            Mapping.autoimport = Imported.Add(PocoType.Name);
            NhibernateConfiguration.AddMapping(Mapping);
        }

        private void MapClass(IModelInspector Inspector, Type PocoType, IClassAttributesMapper Map)
        {
            bool IsReport = reports.TryGetValue(PocoType, out Type Entity);
            string Table, Key;
            if (IsReport && Entity != null)
            {
                PersistentClass Target = bound[Entity];
                Table = Target.Table.Name;
                Key = Name(Target.Key.ColumnIterator.OfType<Column>().First());
            }
            else
            {
                Table = IsReport ? "M" + EntityName(PocoType).ToUpperInvariant() : TableOf(PocoType);
                Key = ShortName(IsReport ? EntityName(PocoType) : PocoType.Name).ToUpperInvariant() + "ID";
            }
            Map.Table(Table);
            bool Named = PocoType.GetProperty("Id") != null;
            Map.Id(IdMapper =>
            {
                IdMapper.Column(Key);
                IdMapper.Generator(Generators.Identity);
                if (!Named)
                {
                    IdMapper.Type((IIdentifierType)NHibernateUtil.Int32);
                }
            });
            Map.Polymorphism(PolymorphismType.Explicit);
            if (PocoType.IsSealed)
            {
                Map.Lazy(false);
            }
            if (IsReport)
            {
                Map.Mutable(false);
                if (Entity == null)
                {
                    Map.SchemaAction(NHibernate.Mapping.ByCode.SchemaAction.None);
                }
            }
        }

        private void MapCollection(Type Owner, MemberInfo Member, ICollectionPropertiesMapper Map)
        {
            Type Child = ElementOf(TypeOf(Member));
            PropertyInfo Back = Child.GetProperties().FirstOrDefault(ChildProperty => ChildProperty.PropertyType == Owner && IsPersistent(ChildProperty));
            string ColumnName = Back != null ? ColumnOf(Child, Back.Name, true)
                : ShortName(reports.ContainsKey(Owner) ? EntityName(Owner) : Owner.Name).ToUpperInvariant() + "ID";
            Map.Key(KeyMapper => { KeyMapper.Column(ColumnName); KeyMapper.ForeignKey("none"); });
            Map.Inverse(true);
        }

        private string ColumnOf(Type Owner, string PropertyName, bool Reference)
        {
            string Prefix = Owner.Name;
            if (reports.TryGetValue(Owner, out Type Entity))
            {
                if (Entity != null)
                {
                    // The entity's column for the same member, or for its id member (BIZTransactionTypeClassId).
                    string ColumnName = ColumnIn(bound[Entity], PropertyName) ?? (Reference ? ColumnIn(bound[Entity], PropertyName + "Id") : null);
                    if (ColumnName != null)
                    {
                        return ColumnName;
                    }
                }
                Prefix = EntityName(Owner);
            }
            string UpperName = PropertyName.ToUpperInvariant();
            if (PropertyName == "Code" || PropertyName == "Name")
            {
                UpperName = ShortName(Prefix).ToUpperInvariant() + UpperName;
            }
            else if (Reference)
            {
                UpperName += "ID";
            }
            return Reserved.Contains(UpperName) ? "`" + UpperName.ToLowerInvariant() + "`" : UpperName;
        }

        private static string ColumnIn(PersistentClass PersistentClass, string PropertyName)
        {
            Property Match = PersistentClass.PropertyIterator.FirstOrDefault(Candidate => Candidate.Name == PropertyName);
            Column FirstColumn = Match?.ColumnIterator.OfType<Column>().FirstOrDefault();
            return FirstColumn == null ? null : Name(FirstColumn);
        }

        private static string Name(Column Column)
        {
            return Column.IsQuoted ? "`" + Column.Name + "`" : Column.Name;
        }

        private string TableOf(Type PocoType)
        {
            string ClassName = PocoType.Name;
            if (ShortName(ClassName) != ClassName)
            {
                return ClassName.ToUpperInvariant();
            }
            for (Type BaseType = PocoType.BaseType; BaseType != null; BaseType = BaseType.BaseType)
            {
                if (BaseType.Name == "GB4Master")
                {
                    return "M" + ClassName.ToUpperInvariant();
                }
                if (BaseType.Name == "GB4Transaction" || BaseType.Name == "GB4StandardTransaction")
                {
                    return "T" + ClassName.ToUpperInvariant();
                }
            }
            Type Parent = entities.Where(Entity => Entity != PocoType && Entity.Namespace == PocoType.Namespace && ClassName.StartsWith(Entity.Name))
                .OrderByDescending(Entity => Entity.Name.Length).FirstOrDefault();
            return (Parent != null ? TableOf(Parent).Substring(0, 1) : "M") + ClassName.ToUpperInvariant();
        }

        // Two classes may map one column (OU and OUId both OUID): the later one only reads it.
        private static void ReadOnlyRepeatedColumns(Configuration NhibernateConfiguration)
        {
            foreach (PersistentClass PersistentClass in NhibernateConfiguration.ClassMappings)
            {
                var Seen = new HashSet<string>(PersistentClass.Key.ColumnIterator.OfType<Column>().Select(Column => Column.Name.ToUpperInvariant()));
                foreach (Property Property in PersistentClass.PropertyIterator.Where(Candidate => !(Candidate.Value is Collection)))
                {
                    List<string> Columns = Property.ColumnIterator.OfType<Column>().Select(Column => Column.Name.ToUpperInvariant()).ToList();
                    if (Columns.Any(Seen.Contains))
                    {
                        Property.IsInsertable = false;
                        Property.IsUpdateable = false;
                    }
                    else
                    {
                        Seen.UnionWith(Columns);
                    }
                }
            }
        }

        private static string ShortName(string ClassName)
        {
            return ClassName.Length > 2 && (ClassName[0] == 'T' || ClassName[0] == 'M') && char.IsUpper(ClassName[1]) && char.IsLower(ClassName[2]) ? ClassName.Substring(1) : ClassName;
        }

        private static string EntityName(Type Report)
        {
            return Regex.Replace(Report.Name, "Reports?$", "");
        }

        private static int Preference(Type PocoType)
        {
            return PocoType.Assembly.GetName().Name == "Evrenia.PayrollDAL" ? 0 : 1;
        }

        private bool IsMapped(Type PocoType)
        {
            return PocoType != null && (entities.Contains(PocoType) || reports.ContainsKey(PocoType));
        }

        private static bool IsPoco(Type Candidate)
        {
            return Candidate.IsClass && Candidate.IsPublic && !Candidate.IsAbstract && !Candidate.IsGenericTypeDefinition && Candidate.Namespace != null
                && Candidate.Namespace.Contains(".Poco") && !Candidate.Namespace.EndsWith(".Poco.Base") && !Candidate.Name.StartsWith("GB4")
                && !Candidate.Name.EndsWith("DTO") && Candidate.GetConstructor(Type.EmptyTypes) != null;
        }

        private bool IsPersistent(MemberInfo Member)
        {
            return Member is PropertyInfo MemberProperty && MemberProperty.GetGetMethod() != null && MemberProperty.GetSetMethod() != null
                && MemberProperty.GetIndexParameters().Length == 0 && MemberProperty.DeclaringType.Namespace != null && MemberProperty.DeclaringType.Namespace.Contains(".Poco")
                && (IsSimple(MemberProperty.PropertyType) || IsMapped(MemberProperty.PropertyType) || ElementOf(MemberProperty.PropertyType) != null);
        }

        private static bool IsSimple(Type MemberType)
        {
            MemberType = Nullable.GetUnderlyingType(MemberType) ?? MemberType;
            return MemberType.IsPrimitive || MemberType.IsEnum || MemberType == typeof(string) || MemberType == typeof(DateTime) || MemberType == typeof(decimal)
                || MemberType == typeof(Guid) || MemberType == typeof(TimeSpan) || MemberType == typeof(DateTimeOffset) || MemberType == typeof(byte[]);
        }

        private Type ElementOf(Type MemberType)
        {
            if (!MemberType.IsGenericType || !MemberType.IsInterface)
            {
                return null;
            }
            Type Definition = MemberType.GetGenericTypeDefinition();
            bool IsCollectionType = Definition == typeof(IList<>) || Definition == typeof(ICollection<>)
                || Definition == typeof(IEnumerable<>) || Definition == typeof(ISet<>);
            return IsCollectionType && IsMapped(MemberType.GetGenericArguments()[0]) ? MemberType.GetGenericArguments()[0] : null;
        }

        private static bool IsCollection(MemberInfo Member, Type Definition)
        {
            return TypeOf(Member) is Type MemberType && MemberType.IsGenericType && MemberType.GetGenericTypeDefinition() == Definition;
        }

        private static Type TypeOf(MemberInfo Member)
        {
            return Member is PropertyInfo MemberProperty ? MemberProperty.PropertyType : Member is FieldInfo Field ? Field.FieldType : typeof(void);
        }

        private static IEnumerable<Type> TypesOf(Assembly Assembly)
        {
            try { return Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException LoadException) { return LoadException.Types.Where(LoadedType => LoadedType != null); }
        }
    }

    /// <summary>
    /// Property access that reads a NULL column into a value-type property as its default (0,
    /// DateTime.MinValue), as SQL Server rows with unset columns are read by the DAL.
    /// </summary>
    public class NullAsDefaultAccessor : IPropertyAccessor
    {
        private readonly BasicPropertyAccessor basic = new BasicPropertyAccessor();

        public bool CanAccessThroughReflectionOptimizer
        {
            get { return false; }
        }

        public IGetter GetGetter(Type TheClass, string PropertyName)
        {
            return basic.GetGetter(TheClass, PropertyName);
        }

        public ISetter GetSetter(Type TheClass, string PropertyName)
        {
            return new Setter(basic.GetSetter(TheClass, PropertyName));
        }

        [Serializable]
        private sealed class Setter : ISetter
        {
            private readonly ISetter inner;
            private readonly object empty;

            public Setter(ISetter Inner)
            {
                inner = Inner;
                empty = Activator.CreateInstance(Inner.Method.GetParameters()[0].ParameterType);
            }

            public string PropertyName
            {
                get { return inner.PropertyName; }
            }

            public MethodInfo Method
            {
                get { return inner.Method; }
            }

            public void Set(object Target, object Value)
            {
                inner.Set(Target, Value ?? empty);
            }
        }
    }
}
