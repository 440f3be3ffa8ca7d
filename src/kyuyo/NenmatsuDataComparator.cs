/*
 * Orders NenmatsuData records for sorting by one field chosen at construction: employee code, full
 * name or department name, each compared as strings.
 */
using System.Collections;
using kyuyo;

namespace kyuyo
{
    public class NenmatsuDataComparator : IComparer
    {
        private NenmatsuDataComparatorKey key;

        public NenmatsuDataComparator(NenmatsuDataComparatorKey key_)
        {
            key = key_;
        }

        /// <summary>
        /// Both arguments must be NenmatsuData or the cast throws. Codes compare as text, so "10"
        /// sorts before "9", and an unknown key makes every pair equal.
        /// </summary>
        public int Compare(object x, object y)
        {
            NenmatsuData xx = (NenmatsuData)x;
            NenmatsuData yy = (NenmatsuData)y;
            switch (key)
            {
                case NenmatsuDataComparatorKey.Code:
                    return string.Compare(xx.empData.code, yy.empData.code);
                case NenmatsuDataComparatorKey.Name:
                    return string.Compare(xx.empData.FullName, yy.empData.FullName);
                case NenmatsuDataComparatorKey.Department:
                    return string.Compare(xx.empData.GetDepartmentName(),
                        yy.empData.GetDepartmentName());
                default:
                    return 0;
            }
        }

        public enum NenmatsuDataComparatorKey
        {
            Code,
            Name,
            Department
        }
    }
}
