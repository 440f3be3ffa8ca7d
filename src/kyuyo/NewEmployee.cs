/*
 * Extends an employee record with the employee's twelve monthly salary slips and up to four bonus
 * slips, for employee listings. LoadAllEmployee reads every employee in code order and loads that
 * employee's defaults and paid-leave days. It then runs one joined query over all salary slips and
 * one over all bonus slips, and files each row under its employee by month or by bonus count.
 * Slots that get no row stay null.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace kyuyo
{
    // 従業員一覧出力用
    public class NewEmployee : EmployeeData
    {
        /// <summary>
        /// Indexed by bonus count minus one, so only counts 1 to 4 fit; a larger count throws
        /// IndexOutOfRangeException.
        /// </summary>
        public ShouyoMeisaiData[] ShouyoMeisaiData = new ShouyoMeisaiData[4];

        public NewEmployee()
        {
            // Twelve slots indexed by month minus one, so month 1 goes to index 0.
            KyuyoMeisaiData = new KyuyoMeisaiData[12];
        }

        public static List<NewEmployee> LoadAllEmployee()
        {
            // The left join keeps employees who have no matching department row.
            DataRowCollection employeeRows = App.DB.GetAll("select * from tb_employee left join tb_department on emp_deptsno=dep_sno order by emp_code");
            List<NewEmployee> result = new List<NewEmployee>();
            for (int i = 0; i < employeeRows.Count; i++)
            {
                NewEmployee ed = new NewEmployee();
                EmployeeData.CopyData(employeeRows[i], ed);
                ed.LoadKyuyoDefaultData();
                ed.LoadYuukyuuShutokuNisuu(App.DB);
                result.Add(ed);
            }

            // 支給明細の読み込み
            DataRowCollection kyuyoMeisaiRows = App.DB.GetAll(@"
                    SELECT
                        *
                    FROM
                        tb_kyuyomeisai,
                        tb_employee
                        LEFT JOIN tb_department ON emp_deptsno=dep_sno
                    WHERE
                        kms_empsno=emp_sno
                    ORDER BY
                        kms_month,kms_empsno");
            // Each row is matched by a linear search of the employee list, stopping at the first
            // match. The slip queries join the department as the employee list does, so only
            // slips whose employee row is missing are not loaded. A second row for the same
            // employee and month overwrites the first.
            foreach (DataRow row in kyuyoMeisaiRows)
            {
                foreach (NewEmployee ed in result)
                {
                    // The cast to long expects the integer columns to come back as Int64 values.
                    if ((long)row["kms_empsno"] == ed.sno)
                    {
                        KyuyoMeisaiData kmd = new KyuyoMeisaiData();
                        kyuyo.KyuyoMeisaiData.CopyData(row, kmd);
                        ed.KyuyoMeisaiData[(long)row["kms_month"] - 1] = kmd;
                        break;
                    }
                }
            }

            // 賞与支給明細の読み込み
            DataRowCollection shouyoMeisaiRows = App.DB.GetAll(@"
                    SELECT
                        *
                    FROM
                        tb_shouyomeisai,
                        tb_employee
                        LEFT JOIN tb_department ON emp_deptsno=dep_sno
                    WHERE
                        sms_empsno=emp_sno
                    ORDER BY
                        sms_kaisuu,sms_empsno
            ");
            foreach (DataRow row in shouyoMeisaiRows)
            {
                foreach (NewEmployee ed in result)
                {
                    if ((long)row["sms_empsno"] == ed.sno)
                    {
                        ShouyoMeisaiData smd = new ShouyoMeisaiData();
                        kyuyo.ShouyoMeisaiData.CopyData(row, smd);
                        ed.ShouyoMeisaiData[(long)row["sms_kaisuu"] - 1] = smd;
                        break;
                    }
                }

            }

            return result;
        }

    }
}
