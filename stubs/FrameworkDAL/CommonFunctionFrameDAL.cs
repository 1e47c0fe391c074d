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
        #region Named Parameters and Criteria

        // ":name" placeholders are swapped for the values as plain text, in the order given.
        public string ChangedByNamedParam(string Query, string[] Names, object[] Values)
        {
            return ChangedByNamedParamSb(new StringBuilder(Query ?? ""), Names, Values).ToString();
        }

        public StringBuilder ChangedByNamedParamSb(StringBuilder Query, string[] Names, object[] Values)
        {
            for (int i = 0; Names != null && i < Names.Length; i++)
            {
                string Token = Names[i].StartsWith(":") ? Names[i] : ":" + Names[i];
                string QueryText = Query.ToString();
                int Position = QueryText.IndexOf(Token, StringComparison.OrdinalIgnoreCase);
                if (Position < 0)
                {
                    continue;
                }
                string Value = Values != null && i < Values.Length ? Text(Values[i]) : "";
                var Result = new StringBuilder();
                int From = 0;
                for (; Position >= 0; Position = QueryText.IndexOf(Token, From, StringComparison.OrdinalIgnoreCase))
                {
                    Result.Append(QueryText, From, Position - From).Append(Value);
                    From = Position + Token.Length;
                }
                Query.Clear().Append(Result).Append(QueryText, From, QueryText.Length - From);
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
            {
                return Query;
            }
            foreach (AttributesCriteriaDTO Attribute in CriteriaDTO.SectionCriteriaList.Where(Section => Section?.AttributesCriteriaList != null).SelectMany(Section => Section.AttributesCriteriaList))
            {
                string Value = Convert.ToString(Attribute.FieldValue, CultureInfo.InvariantCulture);
                if (Attribute.FieldName == null || string.IsNullOrWhiteSpace(Value))
                {
                    continue;
                }
                for (int Row = 0; Row < Name_PropertyMapping.GetLength(0); Row++)
                {
                    if (!string.Equals(Name_PropertyMapping[Row, 0], Attribute.FieldName, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    Query.Append(" and ").Append(Name_PropertyMapping[Row, 1]).Append(' ')
                         .Append(Operator(Attribute, Name_PropertyMapping)).Append(' ').Append(Literal(Attribute.FieldName, Value));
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
            foreach (var (Word, Other, Comparison) in new[] { ("From", "To", ">="), ("To", "From", "<=") })
            {
                int Position = Attribute.FieldName.IndexOf(Word, StringComparison.OrdinalIgnoreCase);
                if (Position < 0)
                {
                    continue;
                }
                string Counterpart = Attribute.FieldName.Remove(Position, Word.Length).Insert(Position, Other);
                for (int Row = 0; Row < Name_PropertyMapping.GetLength(0); Row++)
                {
                    if (string.Equals(Name_PropertyMapping[Row, 0], Counterpart, StringComparison.OrdinalIgnoreCase))
                    {
                        return Comparison;
                    }
                }
            }
            return "=";
        }

        // Dates come as epoch milliseconds, in fields named for a date or a period's bound.
        private string Literal(string FieldName, string Value)
        {
            bool IsDate = FieldName.IndexOf("Date", StringComparison.OrdinalIgnoreCase) >= 0
                || new[] { "From", "To" }.Any(Ending => FieldName.EndsWith(Ending, StringComparison.OrdinalIgnoreCase));
            if (IsDate && long.TryParse(Value, out long Epoch) && Math.Abs(Epoch) >= 100000000000)
            {
                return "'" + FromEpoch(Epoch).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + "'";
            }
            if (decimal.TryParse(Value, NumberStyles.Number, CultureInfo.InvariantCulture, out _))
            {
                return Value;
            }
            return "'" + Value.Replace("'", "''") + "'";
        }

        private static string Text(object Value)
        {
            return Value is DateTime Date ? Date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) : Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Json

        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            ContractResolver = new PocoContractResolver()
        };

        // Lazy NHibernate references are written when they are loaded already or their session is still open to load them.
        private class PocoContractResolver : DefaultContractResolver
        {
            // A proxy is written as the class it stands for.
            public override JsonContract ResolveContract(Type Type)
            {
                return base.ResolveContract(typeof(NHibernate.Proxy.INHibernateProxy).IsAssignableFrom(Type) ? Type.BaseType : Type);
            }

            protected override JsonProperty CreateProperty(MemberInfo Member, MemberSerialization MemberSerialization)
            {
                JsonProperty Property = base.CreateProperty(Member, MemberSerialization);
                if (Property.PropertyName == "HibernateLazyInitializer")
                {
                    Property.Ignored = true;
                }
                else
                {
                    Property.ShouldSerialize = Owner =>
                    {
                        object Value = Property.ValueProvider.GetValue(Owner);
                        return NHibernate.NHibernateUtil.IsInitialized(Value)
                            || (Value is NHibernate.Proxy.INHibernateProxy Proxy && Proxy.HibernateLazyInitializer.Session?.IsOpen == true);
                    };
                }
                return Property;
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

        #endregion

        #region Conversions

        // Copies the properties of the same name (any case) or named with the Poco's class in front (PayRevisionEffectiveFrom);
        // a DTO's XId takes the Id of the Poco's X.
        public T GenericConversionPocoToDTo<T>(object Poco) where T : new()
        {
            T Result = new T();
            if (Poco == null)
            {
                return Result;
            }
            PropertyInfo[] Source = Poco.GetType().GetProperties();
            foreach (PropertyInfo Target in typeof(T).GetProperties().Where(Property => Property.CanWrite))
            {
                PropertyInfo From = Source.FirstOrDefault(Property => string.Equals(Property.Name, Target.Name, StringComparison.OrdinalIgnoreCase))
                    ?? Source.FirstOrDefault(Property => string.Equals(NHibernate.NHibernateUtil.GetClass(Poco).Name + Property.Name, Target.Name, StringComparison.OrdinalIgnoreCase));
                object Value = null;
                if (From != null)
                {
                    Value = From.GetValue(Poco);
                }
                else if (Target.Name.EndsWith("Id", StringComparison.OrdinalIgnoreCase))
                {
                    PropertyInfo Reference = Source.FirstOrDefault(Property => string.Equals(Property.Name, Target.Name.Substring(0, Target.Name.Length - 2), StringComparison.OrdinalIgnoreCase));
                    object Referenced = Reference?.GetValue(Poco);
                    Value = Referenced?.GetType().GetProperty("Id")?.GetValue(Referenced);
                }
                if (Value == null)
                {
                    continue;
                }
                if (Target.PropertyType.IsInstanceOfType(Value))
                {
                    Target.SetValue(Result, Value);
                }
                else if (Value is IConvertible && (Nullable.GetUnderlyingType(Target.PropertyType) ?? Target.PropertyType) is Type SimpleType && (SimpleType.IsPrimitive || SimpleType == typeof(string) || SimpleType == typeof(decimal) || SimpleType == typeof(DateTime)))
                {
                    Target.SetValue(Result, Convert.ChangeType(Value, SimpleType, CultureInfo.InvariantCulture));
                }
            }
            return Result;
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
            return long.TryParse(Convert.ToString(Value, CultureInfo.InvariantCulture), out long Epoch) && Epoch > 100000000000
                ? FromEpoch(Epoch).AddMinutes(LoginDTO?.DatabaseOffset ?? 0) : Value;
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
            {
                return Units[Number];
            }
            if (Number < 100)
            {
                return (Tens[Number / 10] + " " + Units[Number % 10]).Trim();
            }
            if (Number < 1000)
            {
                return (Units[Number / 100] + " Hundred " + Words(Number % 100)).Trim();
            }
            (long Size, string Name)[] Scales = { (10000000L, "Crore"), (100000L, "Lakh"), (1000L, "Thousand") };
            foreach (var (Size, Name) in Scales)
            {
                if (Number >= Size)
                {
                    return (Words(Number / Size) + " " + Name + " " + Words(Number % Size)).Trim();
                }
            }
            return "";
        }

        // An amount in words: rupees and paise in the Indian system for INR, the amount alone otherwise.
        public string ChangeToWords(string Amount, string Currency)
        {
            decimal RoundedAmount = Math.Round(Math.Abs(decimal.Parse(string.IsNullOrWhiteSpace(Amount) ? "0" : Amount, NumberStyles.Any, CultureInfo.InvariantCulture)), 2);
            long Whole = (long)Math.Truncate(RoundedAmount);
            long Fraction = (long)((RoundedAmount - Whole) * 100);
            bool IsRupees = string.Equals(Currency, "INR", StringComparison.OrdinalIgnoreCase);
            string AmountInWords = Whole == 0 ? "Zero" : Words(Whole);
            if (IsRupees)
            {
                AmountInWords = "Rupees " + AmountInWords + (Fraction > 0 ? " and " + Words(Fraction) + " Paise" : "");
            }
            else if (Fraction > 0)
            {
                AmountInWords += " and " + Fraction + "/100";
            }
            return AmountInWords + " Only";
        }

        public string ChangeToWordsDynamic(string Amount, string CurrencyCode, LoginDTO LoginDTO)
        {
            return ChangeToWords(Amount, CurrencyCode);
        }

        #endregion

        #region Settings and Events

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

        #endregion
    }
}
