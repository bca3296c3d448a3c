/*
 * Date-only value that drops the time of day when built and formats and parses as yyyy-MM-dd in
 * the invariant culture, so its text form is the same in every locale.
 */
using System;
using System.Data.SqlTypes;
using System.Globalization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    public struct Date
    {
        private DateTime Value;
        public Date(DateTime dtDate)
        {
            Value = dtDate.Date;
        }

        public Date(DateTimeOffset dtDate)
        {
            // Takes the date part of the offset's own clock time, not of its UTC time.
            Value = dtDate.Date;
        }
        public Date(String strDate)
        {
            // ParseExact throws for any other layout, so input strings must match the pattern
            // exactly.
            Value = DateTime.ParseExact(strDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
        public Date(int iYear, int iMonth, int iDate)
        {
            Value = new DateTime(iYear, iMonth, iDate);
        }
        public override String ToString()
        {
            return Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
        public static Date Today
        {
            get
            {
                return new Date(DateTime.Today);
            }
        }

        /// <summary>
        /// Equality also accepts strings in yyyy-MM-dd form and DateTime values compared by year,
        /// month and day only, so a DateTime at any hour of the same day counts as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Type thisType = obj.GetType();

            if (thisType == typeof(String))
            {
                return this.ToString() == (String)obj;
            }
            if (thisType == typeof(DateTime))
            {
                DateTime dt = (DateTime)(Object)obj;
                return Value.Year == dt.Year && Value.Month == dt.Month && Value.Day == dt.Day;
            }
            if (thisType == typeof(Date))
            {
                Date dt = (Date)(Object)obj;
                return Value == dt.Value;
            }
            return base.Equals(obj);
        }

        public Int32 CompareTo(Date dateCompareTo)
        {
            return Value.CompareTo(dateCompareTo.Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
