/*
 * Orders EmployeeData objects for IComparer-based sorts by code, full name or department name,
 * with the key fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace kyuyo
{
    //================EmployeeComparator=====================

    public class EmployeeComparator : IComparer
    {
        public enum EmployeeComparatorKey { Code, Name, Department }
        protected EmployeeComparatorKey key;

        public EmployeeComparator(EmployeeComparatorKey key_)
        {
            this.key = key_;
        }

        /// <summary>
        /// Both arguments are cast to EmployeeData, so other types throw; String.Compare is
        /// culture-sensitive and ranks null before any string.
        /// </summary>
        public int Compare(object x, object y)
        {
            EmployeeData ex = (EmployeeData)x;
            EmployeeData ey = (EmployeeData)y;

            switch (key)
            {
                case EmployeeComparatorKey.Code:
                    return String.Compare(ex.code, ey.code);

                case EmployeeComparatorKey.Name:
                    return String.Compare(ex.FullName, ey.FullName);

                case EmployeeComparatorKey.Department:
                    // Uses the department name cached by CopyData, which is empty when no
                    // department matched.
                    return String.Compare((ex.GetDepartmentName()), ey.GetDepartmentName());
            }
            return 0;
        }
    }
}
