// Stand-in for the maker's Evrenia.FrameworkDAL assembly: how the generic DAL turns a result row into the DTO
// that a caller names, column aliases matched to properties (or public fields) without regard to case, values converted to the
// property's type.
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate
{
    /// <summary>
    /// Builds a caller's DTO from a result row. To&lt;T&gt; takes either a DataRow with its column
    /// names or an HQL row with its aliases, and returns the entity itself when the row already is
    /// one. Otherwise Fill creates the object and sets each property or public field whose name
    /// matches an alias, ignoring case, through Convert. Types that are not DTOs get the first
    /// value converted, a null becomes the type's default, and each type's writable properties are
    /// cached.
    /// </summary>
    internal static class RowMapper
    {
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> properties = new ConcurrentDictionary<Type, PropertyInfo[]>();

        public static object Value(object RawValue)
        {
            return RawValue is DBNull ? null : RawValue;
        }

        public static T To<T>(DataRow Row)
        {
            return (T)Fill(typeof(T), Row.Table.Columns.Cast<DataColumn>().Select(Column => Column.ColumnName).ToArray(), Row.ItemArray);
        }

        // An HQL row: the entity itself when the query selects one, else its values by alias.
        public static T To<T>(object Row, string[] Aliases)
        {
            if (Row == null || Row is T)
            {
                return (T)Row;
            }
            object[] Values = Row as object[] ?? new[] { Row };
            if (Values.Length > 0 && Values[0] is T First)
            {
                return First;
            }
            return (T)Fill(typeof(T), Aliases ?? new string[0], Values);
        }

        private static bool IsBean(Type BeanType)
        {
            // A DTO may be a struct (ApplicantPicklistDTO): a value type of the product's own assemblies.
            return (BeanType.IsClass && BeanType != typeof(string) && !BeanType.IsArray)
                || (BeanType.IsValueType && !BeanType.IsEnum && BeanType.Assembly.GetName().Name.StartsWith("Evrenia"));
        }

        private static object Fill(Type BeanType, string[] Names, object[] Values)
        {
            if (!IsBean(BeanType))
            {
                return Convert(Values.Length == 0 ? null : Values[0], BeanType);
            }
            object Target = Activator.CreateInstance(BeanType);
            PropertyInfo[] WritableProperties = properties.GetOrAdd(BeanType, Bean => Bean.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(Property => Property.CanWrite && Property.GetIndexParameters().Length == 0).ToArray());
            for (int i = 0; i < Names.Length && i < Values.Length; i++)
            {
                PropertyInfo Property = WritableProperties.FirstOrDefault(Candidate => string.Equals(Candidate.Name, Names[i], StringComparison.OrdinalIgnoreCase));
                if (Property != null)
                {
                    Property.SetValue(Target, Convert(Value(Values[i]), Property.PropertyType));
                }
                else if (BeanType.GetField(Names[i], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) is FieldInfo Field)
                {
                    Field.SetValue(Target, Convert(Value(Values[i]), Field.FieldType)); // DTOs with public fields (workflow rows)
                }
            }
            return Target;
        }

        public static object Convert(object Value, Type TargetType)
        {
            Type Underlying = Nullable.GetUnderlyingType(TargetType);
            if (Value == null)
            {
                return TargetType.IsValueType && Underlying == null ? Activator.CreateInstance(TargetType) : null;
            }
            Type Target = Underlying ?? TargetType;
            if (Target.IsInstanceOfType(Value))
            {
                return Value;
            }
            if (Target == typeof(string))
            {
                return Value is DateTime Date ? Date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : System.Convert.ToString(Value, CultureInfo.InvariantCulture);
            }
            if (Target.IsEnum)
            {
                return Enum.ToObject(Target, System.Convert.ChangeType(Value, Enum.GetUnderlyingType(Target), CultureInfo.InvariantCulture));
            }
            if (Target == typeof(bool) && Value is string Text)
            {
                return Text == "1" || Text.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
            if (Target == typeof(DateTime) && Value is DateOnly Day)
            {
                return Day.ToDateTime(TimeOnly.MinValue);
            }
            if (Target == typeof(DateTime) && Value is DateTimeOffset Offset)
            {
                return Offset.DateTime;
            }
            if (Target == typeof(TimeSpan) && Value is TimeOnly Time)
            {
                return Time.ToTimeSpan();
            }
            if (Target == typeof(Guid))
            {
                return Guid.Parse(Value.ToString());
            }
            if (Value is string Number && string.IsNullOrWhiteSpace(Number) && Target.IsValueType)
            {
                return Activator.CreateInstance(Target);
            }
            return System.Convert.ChangeType(Value, Target, CultureInfo.InvariantCulture);
        }
    }
}
