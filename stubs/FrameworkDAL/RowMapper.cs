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
    internal static class RowMapper
    {
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> properties = new ConcurrentDictionary<Type, PropertyInfo[]>();

        public static object Value(object value)
        {
            return value is DBNull ? null : value;
        }

        public static T To<T>(DataRow row)
        {
            return (T)Fill(typeof(T), row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray(), row.ItemArray);
        }

        // An HQL row: the entity itself when the query selects one, else its values by alias.
        public static T To<T>(object row, string[] aliases)
        {
            if (row == null || row is T)
                return (T)row;
            object[] values = row as object[] ?? new[] { row };
            if (values.Length > 0 && values[0] is T first)
                return first;
            return (T)Fill(typeof(T), aliases ?? new string[0], values);
        }

        private static bool IsBean(Type type)
        {
            // A DTO may be a struct (ApplicantPicklistDTO): a value type of the product's own assemblies.
            return (type.IsClass && type != typeof(string) && !type.IsArray)
                || (type.IsValueType && !type.IsEnum && type.Assembly.GetName().Name.StartsWith("Evrenia"));
        }

        private static object Fill(Type type, string[] names, object[] values)
        {
            if (!IsBean(type))
                return Convert(values.Length == 0 ? null : values[0], type);
            object target = Activator.CreateInstance(type);
            PropertyInfo[] props = properties.GetOrAdd(type, t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetIndexParameters().Length == 0).ToArray());
            for (int i = 0; i < names.Length && i < values.Length; i++)
            {
                PropertyInfo property = props.FirstOrDefault(p => string.Equals(p.Name, names[i], StringComparison.OrdinalIgnoreCase));
                if (property != null)
                    property.SetValue(target, Convert(Value(values[i]), property.PropertyType));
                else if (type.GetField(names[i], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) is FieldInfo field)
                    field.SetValue(target, Convert(Value(values[i]), field.FieldType)); // DTOs with public fields (workflow rows)
            }
            return target;
        }

        public static object Convert(object value, Type type)
        {
            Type underlying = Nullable.GetUnderlyingType(type);
            if (value == null)
                return type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
            Type target = underlying ?? type;
            if (target.IsInstanceOfType(value))
                return value;
            if (target == typeof(string))
                return value is DateTime date ? date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : System.Convert.ToString(value, CultureInfo.InvariantCulture);
            if (target.IsEnum)
                return Enum.ToObject(target, System.Convert.ChangeType(value, Enum.GetUnderlyingType(target), CultureInfo.InvariantCulture));
            if (target == typeof(bool) && value is string text)
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (target == typeof(DateTime) && value is DateOnly day)
                return day.ToDateTime(TimeOnly.MinValue);
            if (target == typeof(DateTime) && value is DateTimeOffset offset)
                return offset.DateTime;
            if (target == typeof(TimeSpan) && value is TimeOnly time)
                return time.ToTimeSpan();
            if (target == typeof(Guid))
                return Guid.Parse(value.ToString());
            if (value is string number && string.IsNullOrWhiteSpace(number) && target.IsValueType)
                return Activator.CreateInstance(target);
            return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
