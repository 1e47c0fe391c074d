// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the helpers the payroll DAL calls to
// fill named parameters and screen criteria into its HQL and SQL, to serialize results and to convert epoch
// dates, minutes and amounts, each written from how its callers use it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction
{
    public class CommonFunctionFrameDAL : ICommonFunctionFrameDAL
    {
        // ":name" placeholders are swapped for the values as plain text, in the order given.
        public string ChangedByNamedParam(string Query, string[] Names, object[] Values)
        {
            return ChangedByNamedParamSb(new StringBuilder(Query ?? ""), Names, Values).ToString();
        }

        public StringBuilder ChangedByNamedParamSb(StringBuilder Query, string[] Names, object[] Values)
        {
            for (int i = 0; Names != null && i < Names.Length; i++)
            {
                string token = Names[i].StartsWith(":") ? Names[i] : ":" + Names[i];
                string text = Query.ToString();
                int at = text.IndexOf(token, StringComparison.OrdinalIgnoreCase);
                if (at < 0)
                    continue;
                string value = Values != null && i < Values.Length ? Text(Values[i]) : "";
                var result = new StringBuilder();
                int from = 0;
                for (; at >= 0; at = text.IndexOf(token, from, StringComparison.OrdinalIgnoreCase))
                {
                    result.Append(text, from, at - from).Append(value);
                    from = at + token.Length;
                }
                Query.Clear().Append(result).Append(text, from, text.Length - from);
            }
            return Query;
        }

        // Each criterion whose field the map names adds " and <path> <op> <value>" to the query.
        public string ApplyCriteria(string Query, string[,] Name_PropertyMapping, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            return ApplyCriteriaSb(new StringBuilder(Query ?? ""), Name_PropertyMapping, CriteriaDTO, LoginDTO).ToString();
        }

        public StringBuilder ApplyCriteriaSb(StringBuilder Query, string[,] Name_PropertyMapping, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            if (CriteriaDTO == null || CriteriaDTO.SectionCriteriaList == null || Name_PropertyMapping == null)
                return Query;
            foreach (AttributesCriteriaDTO attribute in CriteriaDTO.SectionCriteriaList.Where(s => s?.AttributesCriteriaList != null).SelectMany(s => s.AttributesCriteriaList))
            {
                string value = Convert.ToString(attribute.FieldValue, CultureInfo.InvariantCulture);
                if (attribute.FieldName == null || string.IsNullOrWhiteSpace(value))
                    continue;
                for (int row = 0; row < Name_PropertyMapping.GetLength(0); row++)
                {
                    if (!string.Equals(Name_PropertyMapping[row, 0], attribute.FieldName, StringComparison.OrdinalIgnoreCase))
                        continue;
                    Query.Append(" and ").Append(Name_PropertyMapping[row, 1]).Append(' ')
                         .Append(Operator(attribute, Name_PropertyMapping)).Append(' ').Append(Literal(attribute.FieldName, value));
                    break;
                }
            }
            return Query;
        }

        // A field whose From / To counterpart the map also names (FromDocumentNumber and ToDocumentNumber,
        // PeriodFrom and PeriodTo) bounds its column from below or above; any other compares for equality.
        private static string Operator(AttributesCriteriaDTO Attribute, string[,] Name_PropertyMapping)
        {
            switch (Attribute.OperationType)
            {
                case CriteriaDTO.OperationType.NotEqual: return "<>";
                case CriteriaDTO.OperationType.LessThan: return "<";
                case CriteriaDTO.OperationType.LessThanEqual: return "<=";
                case CriteriaDTO.OperationType.GreaterThan: return ">";
                case CriteriaDTO.OperationType.GreaterThanEqual: return ">=";
                case CriteriaDTO.OperationType.Like: return "like";
            }
            foreach (var (word, other, op) in new[] { ("From", "To", ">="), ("To", "From", "<=") })
            {
                int at = Attribute.FieldName.IndexOf(word, StringComparison.OrdinalIgnoreCase);
                if (at < 0)
                    continue;
                string counterpart = Attribute.FieldName.Remove(at, word.Length).Insert(at, other);
                for (int row = 0; row < Name_PropertyMapping.GetLength(0); row++)
                    if (string.Equals(Name_PropertyMapping[row, 0], counterpart, StringComparison.OrdinalIgnoreCase))
                        return op;
            }
            return "=";
        }

        // Dates come as epoch milliseconds, in fields named for a date or a period's bound.
        private string Literal(string FieldName, string Value)
        {
            bool date = FieldName.IndexOf("Date", StringComparison.OrdinalIgnoreCase) >= 0
                || new[] { "From", "To" }.Any(end => FieldName.EndsWith(end, StringComparison.OrdinalIgnoreCase));
            if (date && long.TryParse(Value, out long epoch) && Math.Abs(epoch) >= 100000000000)
                return "'" + FromEpoch(epoch).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + "'";
            if (decimal.TryParse(Value, NumberStyles.Number, CultureInfo.InvariantCulture, out _))
                return Value;
            return "'" + Value.Replace("'", "''") + "'";
        }

        private static string Text(object Value)
        {
            return Value is DateTime date ? date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) : Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            ContractResolver = new PocoContractResolver()
        };

        // Lazy NHibernate references are written when they are loaded already or their session is still open to load them.
        private class PocoContractResolver : DefaultContractResolver
        {
            // A proxy is written as the class it stands for.
            public override JsonContract ResolveContract(Type type) =>
                base.ResolveContract(typeof(NHibernate.Proxy.INHibernateProxy).IsAssignableFrom(type) ? type.BaseType : type);

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                if (property.PropertyName == "HibernateLazyInitializer")
                    property.Ignored = true;
                else
                    property.ShouldSerialize = owner =>
                    {
                        object value = property.ValueProvider.GetValue(owner);
                        return NHibernate.NHibernateUtil.IsInitialized(value)
                            || (value is NHibernate.Proxy.INHibernateProxy proxy && proxy.HibernateLazyInitializer.Session?.IsOpen == true);
                    };
                return property;
            }
        }

        public string SerializeJson<T>(T Value)
        {
            return JsonConvert.SerializeObject(Value, JsonSettings);
        }

        public string SerializeJosn(object Value)
        {
            return JsonConvert.SerializeObject(Value, JsonSettings);
        }

        public object JsonDeserializerString(string Json, Type Type)
        {
            return JsonConvert.DeserializeObject(Json, Type);
        }

        public T JsonDeserializerString<T>(string Json)
        {
            return JsonConvert.DeserializeObject<T>(Json);
        }

        // Copies the properties of the same name (any case) or named with the Poco's class in front (PayRevisionEffectiveFrom);
        // a DTO's XId takes the Id of the Poco's X.
        public T GenericConversionPocoToDTo<T>(object Poco) where T : new()
        {
            T dto = new T();
            if (Poco == null)
                return dto;
            PropertyInfo[] source = Poco.GetType().GetProperties();
            foreach (PropertyInfo target in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                PropertyInfo from = source.FirstOrDefault(p => string.Equals(p.Name, target.Name, StringComparison.OrdinalIgnoreCase))
                    ?? source.FirstOrDefault(p => string.Equals(NHibernate.NHibernateUtil.GetClass(Poco).Name + p.Name, target.Name, StringComparison.OrdinalIgnoreCase));
                object value = null;
                if (from != null)
                    value = from.GetValue(Poco);
                else if (target.Name.EndsWith("Id", StringComparison.OrdinalIgnoreCase))
                {
                    PropertyInfo reference = source.FirstOrDefault(p => string.Equals(p.Name, target.Name.Substring(0, target.Name.Length - 2), StringComparison.OrdinalIgnoreCase));
                    object referenced = reference?.GetValue(Poco);
                    value = referenced?.GetType().GetProperty("Id")?.GetValue(referenced);
                }
                if (value == null)
                    continue;
                if (target.PropertyType.IsInstanceOfType(value))
                    target.SetValue(dto, value);
                else if (value is IConvertible && (Nullable.GetUnderlyingType(target.PropertyType) ?? target.PropertyType) is Type simple && (simple.IsPrimitive || simple == typeof(string) || simple == typeof(decimal) || simple == typeof(DateTime)))
                    target.SetValue(dto, Convert.ChangeType(value, simple, CultureInfo.InvariantCulture));
            }
            return dto;
        }

        public List<T> GenericConversionPocoListToDToList<T>(IEnumerable Pocos) where T : new()
        {
            return Pocos == null ? new List<T>() : Pocos.Cast<object>().Select(GenericConversionPocoToDTo<T>).ToList();
        }

        // Epoch values are milliseconds since 1970-01-01 UTC.
        public DateTime FromEpoch(long Epoch)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(Epoch).UtcDateTime;
        }

        public long ToEpoch(DateTime DateTime)
        {
            return new DateTimeOffset(System.DateTime.SpecifyKind(DateTime, DateTimeKind.Utc)).ToUnixTimeMilliseconds();
        }

        // An add-on field's value: an epoch number becomes its date, anything else stays as it is.
        public object FromEpochToDateTime(object Value, LoginDTO LoginDTO)
        {
            return long.TryParse(Convert.ToString(Value, CultureInfo.InvariantCulture), out long epoch) && epoch > 100000000000
                ? FromEpoch(epoch).AddMinutes(LoginDTO?.DatabaseOffset ?? 0) : Value;
        }

        // Minutes from midnight as HH:mm.
        public string MinutesIntoTime(int Minutes)
        {
            return (Minutes / 60).ToString("00") + ":" + (Math.Abs(Minutes) % 60).ToString("00");
        }

        public string ConvertTimeToString(int Minutes)
        {
            return MinutesIntoTime(Minutes);
        }

        private static readonly string[] Units = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        private static string Words(long Number)
        {
            if (Number < 20)
                return Units[Number];
            if (Number < 100)
                return (Tens[Number / 10] + " " + Units[Number % 10]).Trim();
            if (Number < 1000)
                return (Units[Number / 100] + " Hundred " + Words(Number % 100)).Trim();
            (long size, string name)[] scales = { (10000000L, "Crore"), (100000L, "Lakh"), (1000L, "Thousand") };
            foreach (var (size, name) in scales)
                if (Number >= size)
                    return (Words(Number / size) + " " + name + " " + Words(Number % size)).Trim();
            return "";
        }

        // An amount in words: rupees and paise in the Indian system for INR, the amount alone otherwise.
        public string ChangeToWords(string Amount, string Currency)
        {
            decimal amount = Math.Round(Math.Abs(decimal.Parse(string.IsNullOrWhiteSpace(Amount) ? "0" : Amount, NumberStyles.Any, CultureInfo.InvariantCulture)), 2);
            long whole = (long)Math.Truncate(amount);
            long fraction = (long)((amount - whole) * 100);
            bool inr = string.Equals(Currency, "INR", StringComparison.OrdinalIgnoreCase);
            string words = whole == 0 ? "Zero" : Words(whole);
            if (inr)
                words = "Rupees " + words + (fraction > 0 ? " and " + Words(fraction) + " Paise" : "");
            else if (fraction > 0)
                words += " and " + fraction + "/100";
            return words + " Only";
        }

        public string ChangeToWordsDynamic(string Amount, string CurrencyCode, LoginDTO LoginDTO)
        {
            return ChangeToWords(Amount, CurrencyCode);
        }

        // Settings come from environment variables named PAYROLL_<KEY>; LogPath defaults to the temp folder.
        public string ReadValueFromCommonConfig(string Key)
        {
            return Environment.GetEnvironmentVariable("PAYROLL_" + Key.ToUpperInvariant())
                ?? (Key.Equals("LogPath", StringComparison.OrdinalIgnoreCase) ? Path.GetTempPath() : null);
        }

        // Events go to the workflow engine, which is not here: nothing listens, so the trigger is accepted and dropped.
        public void PostEventTrigger(object DTO, int EventType, LoginDTO LoginDTO)
        {
        }
    }
}
