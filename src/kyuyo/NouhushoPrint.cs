/*
 * Fills the withholding-tax payment slip sheet of a report template and opens a preview of it.
 * Preview picks the monthly or half-yearly sheet from IsMaitsuki. SetData then resets the totals
 * held in the private fields, sums them over one month or six months through CalcOneMonth, and
 * writes each figure digit by digit into named cells. The caller sets Month before Preview: 1 to
 * 12 in monthly mode, 6 or 12 in half-yearly mode, or SetData throws. LoadData reloads the
 * per-employee data that CalcOneMonth reads.
 */
using System;
using System.Linq;

namespace kyuyo
{
    /// <summary>
    /// NouhushoPrint この種類では 納付書の印刷を行います。
    /// </summary>
    class NouhushoPrint : PrintBase
    {
        // Private Variable
        #region Private Variable

#pragma warning disable 0219

        private long 人員;
        /// <summary>
        /// 人員 counts employees with nonzero taxable pay once per month, so a person paid in three
        /// months of a half-year counts three times. 支給額 and 税額 add up taxable pay and withheld
        /// tax.
        /// </summary>
        private long 支給額;
        private long 税額;

        /// <summary>
        /// Bonus totals for employees whose kubun is not ShainKubun.Yakuin. The count rises once
        /// per employee and bonus slot with a nonzero taxable bonus; the next group does the same
        /// for Yakuin employees.
        /// </summary>
        private long 賞与人員;
        private long 賞与支給額;
        private long 賞与税額;

        private long 役員賞与人員;
        private long 役員賞与支給額;
        private long 役員賞与税額;

        /// <summary>
        /// Both are kept as positive sums: 超過 gathers positive year-end adjustment values and 不足
        /// gathers the absolute value of the others.
        /// </summary>
        private long 年末調整不足;
        private long 年末調整超過;

        /// <summary>
        /// Earliest and latest payment dates seen while summing. Each *1 date is set once per run,
        /// guarded by the isSet flags. Each *2 date is overwritten every time, so with months
        /// summed in ascending order it ends on the last one.
        /// </summary>
        private DateTime 賞与支払年月日1;
        private DateTime 賞与支払年月日2;
        private DateTime 役員賞与支払年月日1;
        private DateTime 役員賞与支払年月日2;
        private DateTime 給与支払年月日1;
        private DateTime 給与支払年月日2;

        private bool isSet給与支払日1;
        private bool isSet賞与支払日1;
        private bool isSet役員賞与支払日1;

#pragma warning restore 0219

        #endregion

        public Boolean IsMaitsuki = false;
        /// <summary>
        /// The month to print in monthly mode, or the last month of the half-year (6 or 12). The
        /// default 0 makes SetData throw unless the caller sets it.
        /// </summary>
        public Int32 Month = 0;

        /// <summary>
        /// NouhushoPrint 初期化メソッド
        /// </summary>
        public NouhushoPrint(bool isMaitsuki)
            : base()
        {
            IsMaitsuki = isMaitsuki;
        }

        /// <summary>
        /// Reloads modify and year-end data for every employee in App.EmpList. CalcOneMonth reads
        /// modifyData and NenmatsuData from these same objects, so this runs before Preview
        /// whenever that data may have changed.
        /// </summary>
        public void LoadData()
        {
            foreach (EmployeeData empdata in App.EmpList)
            {
                empdata.LoadModifyData();
                empdata.LoadNenmatsuData();
            }
        }

        public override void Print()
        {
        }

        /// <summary>
        /// Previewメソッド
        /// </summary>
        public override void Preview()
        {
        #region

            xlsReportCtrl1.FileName = App.FormatFilePath;
            xlsReportCtrl1.Start.File();
            // The sheet name selects the monthly or half-yearly layout. SetData runs between Begin
            // and End so that its cell writes land on that page.
            xlsReportCtrl1.Page.Begin((IsMaitsuki ? "源泉納付書月" : "源泉納付書半年"), "1");
            SetData();
            xlsReportCtrl1.Page.End();


            // プレビュー画面表示
            xlsReportCtrl1.Out.PreView(0, 0,
                    Consts.PreviewWindowWidth,
                    Consts.PreviewWindowHeight);

        #endregion
        }

        /// <summary>
        /// Numbers are right-aligned with a composite format width and then split one character per
        /// cell. For example, 人員 = 42 with width 5 gives "   42": cells K_J_1 to K_J_3 get spaces,
        /// K_J_4 gets '4' and K_J_5 gets '2'.
        /// </summary>
        private void SetData()
        {

            // 諸情報
            xlsReportCtrl1.Cell("**Tel").Value = App.Company.cmp_telno;
            xlsReportCtrl1.Cell("**Address").Value = App.Company.cmp_address;
            xlsReportCtrl1.Cell("**DelegateName").Value = App.Company.cmp_delegatename;


            // Pay record of Month. Its payment date supplies the era year for the fiscal-year
            // cells and, in monthly mode, the target year and month.
            KyuyoData KD = App.GetKyuyoData(Month);


            // These are fields, so they are reset here; otherwise a second Preview would add its
            // sums onto the first.
            人員 = 0;
            支給額 = 0;
            税額 = 0;

            賞与人員 = 0;
            賞与支給額 = 0;
            賞与税額 = 0;

            役員賞与人員 = 0;
            役員賞与支給額 = 0;
            役員賞与税額 = 0;

            年末調整不足 = 0;
            年末調整超過 = 0;

            // DateTime.Now is only a fallback. If no employee has taxable pay in the range, the
            // salary date cells show today's date.
            賞与支払年月日2 = 賞与支払年月日1 = DateTime.Now;
            役員賞与支払年月日2 = 役員賞与支払年月日1 = DateTime.Now;
            給与支払年月日2 = 給与支払年月日1 = DateTime.Now;

            isSet給与支払日1 = false;
            isSet賞与支払日1 = false;
            isSet役員賞与支払日1 = false;

            if (IsMaitsuki)
            {
                // 月次
                if (Month < 1 || 12 < Month)
                {
                    throw new Exception("Month 不正");
                }

                CalcOneMonth(Month);

            }
            else
            {
                // 半年
                if (Month != 6 && Month != 12)
                {
                    throw new Exception("Month 不正: " + Month.ToString());
                }

                // Month 6 sums January to June and Month 12 sums July to December. Ascending order
                // makes the *1 dates the earliest payment and the *2 dates the latest.
                if (Month == 6)
                {
                    for (int curMonth = 1; curMonth <= 6; curMonth++)
                        CalcOneMonth(curMonth);
                }

                if (Month == 12)
                {
                    for (int curMonth = 7; curMonth <= 12; curMonth++)
                        CalcOneMonth(curMonth);
                }
            }


            // The bounds are 0 and the largest number that fills the monthly cells: 5 digits for
            // headcount, 11 for pay and 10 for tax.
            人員 = Util.Clamp(0, 人員, 99999);
            支給額 = Util.Clamp(0, 支給額, 99999999999);
            税額 = Util.Clamp(0, 税額, 9999999999);

            賞与人員 = Util.Clamp(0, 賞与人員, 99999);
            賞与支給額 = Util.Clamp(0, 賞与支給額, 99999999999);
            賞与税額 = Util.Clamp(0, 賞与税額, 9999999999);

            // 年度
            long year = Util.WarekiYear(KD.kml_sikyuubi);
            // "{0:00}" pads the era year to at least two digits, so 5 becomes "05", and the two
            // characters go into separate cells.
            xlsReportCtrl1.Cell("**Nendo1").Value = String.Format("{0:00}",year)[0];
            xlsReportCtrl1.Cell("**Nendo2").Value = String.Format("{0:00}",year)[1];
            
            // 源泉番号
            for (int i = 0; i < 8; i++)
            {
                xlsReportCtrl1.Cell("**GensenSenriBangou" + (i + 1).ToString()).Value = String.Format("{0,8}",App.systemData.gensen_senribangou)[i];
            }

            // 目的
            // 月次
            if (IsMaitsuki)
            {
                xlsReportCtrl1.Cell("**Mokuteki1").Value = String.Format("{0:00}", Util.WarekiYear(KD.kml_sikyuubi))[0];
                xlsReportCtrl1.Cell("**Mokuteki2").Value = String.Format("{0:00}", Util.WarekiYear(KD.kml_sikyuubi))[1];
                xlsReportCtrl1.Cell("**Mokuteki3").Value = String.Format("{0:00}", KD.kml_sikyuubi.Month)[0];
                xlsReportCtrl1.Cell("**Mokuteki4").Value = String.Format("{0:00}", KD.kml_sikyuubi.Month)[1];
            }
            // 半年
            else
            {

                // The half-yearly target period runs from month 1 or 7 to month 6 or 12 of
                // App.ProcessYear. It is printed as a start year-month pair and an end year-month
                // pair.
                int from = (Month == 6)? 1 : 7;
                int to = (Month == 6)? 6 : 12;

                long warekiYear = Util.WarekiYear((int)App.ProcessYear);

                xlsReportCtrl1.Cell("**Mokuteki1").Value = String.Format("{0:00}", warekiYear)[0];
                xlsReportCtrl1.Cell("**Mokuteki2").Value = String.Format("{0:00}", warekiYear)[1];
                xlsReportCtrl1.Cell("**Mokuteki3").Value = String.Format("{0:00}", from)[0];
                xlsReportCtrl1.Cell("**Mokuteki4").Value = String.Format("{0:00}", from)[1];


                xlsReportCtrl1.Cell("**Mokuteki5").Value = String.Format("{0:00}", warekiYear)[0];
                xlsReportCtrl1.Cell("**Mokuteki6").Value = String.Format("{0:00}", warekiYear)[1];
                xlsReportCtrl1.Cell("**Mokuteki7").Value = String.Format("{0:00}", to)[0];
                xlsReportCtrl1.Cell("**Mokuteki8").Value = String.Format("{0:00}", to)[1];
            }

            // 給与支払年月日
            {
                xlsReportCtrl1.Cell("**K_N_1").Value = String.Format("{0:00}", Util.WarekiYear(給与支払年月日1))[0];
                xlsReportCtrl1.Cell("**K_N_2").Value = String.Format("{0:00}", Util.WarekiYear(給与支払年月日1))[1];
                xlsReportCtrl1.Cell("**K_N_3").Value = String.Format("{0:00}", 給与支払年月日1.Month)[0];
                xlsReportCtrl1.Cell("**K_N_4").Value = String.Format("{0:00}", 給与支払年月日1.Month)[1];
                xlsReportCtrl1.Cell("**K_N_5").Value = String.Format("{0:00}", 給与支払年月日1.Day)[0];
                xlsReportCtrl1.Cell("**K_N_6").Value = String.Format("{0:00}", 給与支払年月日1.Day)[1];
                // The second salary date (month and day only) is printed only in half-yearly mode,
                // and only when the earliest and latest payment dates differ.
                if (!IsMaitsuki && 給与支払年月日1 != 給与支払年月日2)
                {
                    xlsReportCtrl1.Cell("**K_N_7").Value = String.Format("{0:00}", 給与支払年月日2.Month)[0];
                    xlsReportCtrl1.Cell("**K_N_8").Value = String.Format("{0:00}", 給与支払年月日2.Month)[1];
                    xlsReportCtrl1.Cell("**K_N_9").Value = String.Format("{0:00}", 給与支払年月日2.Day)[0];
                    xlsReportCtrl1.Cell("**K_N_10").Value = String.Format("{0:00}", 給与支払年月日2.Day)[1];
                }
            }

            // 賞与支払年月日
            if (賞与人員 != 0)
            {
                // This block is filled only when 賞与人員 is nonzero, so a period without staff
                // bonuses leaves these cells blank. A second date is added when the first and last
                // bonus dates differ, in either mode.
                xlsReportCtrl1.Cell("**S_N_1").Value = String.Format("{0:00}", Util.WarekiYear(賞与支払年月日1))[0];
                xlsReportCtrl1.Cell("**S_N_2").Value = String.Format("{0:00}", Util.WarekiYear(賞与支払年月日1))[1];
                xlsReportCtrl1.Cell("**S_N_3").Value = String.Format("{0:00}", 賞与支払年月日1.Month)[0];
                xlsReportCtrl1.Cell("**S_N_4").Value = String.Format("{0:00}", 賞与支払年月日1.Month)[1];
                xlsReportCtrl1.Cell("**S_N_5").Value = String.Format("{0:00}", 賞与支払年月日1.Day)[0];
                xlsReportCtrl1.Cell("**S_N_6").Value = String.Format("{0:00}", 賞与支払年月日1.Day)[1];
                if (賞与支払年月日1 != 賞与支払年月日2)
                {
                    xlsReportCtrl1.Cell("**S_N_7").Value = String.Format("{0:00}", 賞与支払年月日2.Month)[0];
                    xlsReportCtrl1.Cell("**S_N_8").Value = String.Format("{0:00}", 賞与支払年月日2.Month)[1];
                    xlsReportCtrl1.Cell("**S_N_9").Value = String.Format("{0:00}", 賞与支払年月日2.Day)[0];
                    xlsReportCtrl1.Cell("**S_N_10").Value = String.Format("{0:00}", 賞与支払年月日2.Day)[1];
                }
            }

            // 役員賞与支払年月日
            if (役員賞与人員 != 0)
            {
                xlsReportCtrl1.Cell("**Y_N_1").Value = String.Format("{0:00}", Util.WarekiYear(役員賞与支払年月日1))[0];
                xlsReportCtrl1.Cell("**Y_N_2").Value = String.Format("{0:00}", Util.WarekiYear(役員賞与支払年月日1))[1];
                xlsReportCtrl1.Cell("**Y_N_3").Value = String.Format("{0:00}", 役員賞与支払年月日1.Month)[0];
                xlsReportCtrl1.Cell("**Y_N_4").Value = String.Format("{0:00}", 役員賞与支払年月日1.Month)[1];
                xlsReportCtrl1.Cell("**Y_N_5").Value = String.Format("{0:00}", 役員賞与支払年月日1.Day)[0];
                xlsReportCtrl1.Cell("**Y_N_6").Value = String.Format("{0:00}", 役員賞与支払年月日1.Day)[1];
                if (役員賞与支払年月日1 != 役員賞与支払年月日2)
                {
                    xlsReportCtrl1.Cell("**Y_N_7").Value = String.Format("{0:00}", 役員賞与支払年月日2.Month)[0];
                    xlsReportCtrl1.Cell("**Y_N_8").Value = String.Format("{0:00}", 役員賞与支払年月日2.Month)[1];
                    xlsReportCtrl1.Cell("**Y_N_9").Value = String.Format("{0:00}", 役員賞与支払年月日2.Day)[0];
                    xlsReportCtrl1.Cell("**Y_N_10").Value = String.Format("{0:00}", 役員賞与支払年月日2.Day)[1];
                }
            }

            int totalcolumn;

            // 人員
            totalcolumn = IsMaitsuki ? 5 : 3;
            // Monthly slips use 5, 11 and 10 cells for headcount, pay and tax, and half-yearly
            // slips use 3, 9 and 9. The salary, bonus and officer bonus rows share each width and
            // are written in the same pass; the bonus rows are written only when their headcount
            // is nonzero.
            for (int i = 0; i < totalcolumn; i++)
            {
                xlsReportCtrl1.Cell("**K_J_" + (i + 1).ToString()).Value = String.Format("{0," + totalcolumn.ToString() + "}", 人員)[i];
                if (賞与人員 != 0)
                {
                    xlsReportCtrl1.Cell("**S_J_" + (i + 1).ToString()).Value = String.Format("{0," + totalcolumn.ToString() + "}", 賞与人員)[i];
                }

                if (役員賞与人員 != 0)
                {
                    xlsReportCtrl1.Cell("**Y_J_" + (i + 1).ToString()).Value = String.Format("{0," + totalcolumn.ToString() + "}", 役員賞与人員)[i];
                }
            }

            // 支給額
            totalcolumn = IsMaitsuki ? 11 : 9;
            for (int i = 0; i < totalcolumn; i++)
            {
                xlsReportCtrl1.Cell("**K_S_" + (i + 1).ToString()).Value = String.Format("{0," + totalcolumn.ToString() + "}", 支給額)[i];
                if (賞与人員 != 0)
                {
                    xlsReportCtrl1.Cell("**S_S_" + (i + 1).ToString()).Value = String.Format("{0," + totalcolumn.ToString() + "}", 賞与支給額)[i];
                }
                if (役員賞与人員 != 0)
                {
                    xlsReportCtrl1.Cell("**Y_S_" + (i + 1).ToString()).Value = String.Format("{0," + totalcolumn.ToString() + "}", 役員賞与支給額)[i];
                }
            }

            // 税額
            totalcolumn = IsMaitsuki ? 10 : 9;
            for (int i = 0; i < totalcolumn; i++)
            {
                xlsReportCtrl1.Cell("**K_Z_" + (i + 1).ToString()).Value = String.Format("{0," + totalcolumn.ToString() + "}", 税額)[i];
                if (賞与人員 != 0)
                {
                    xlsReportCtrl1.Cell("**S_Z_" + (i + 1).ToString()).Value = String.Format("{0," + totalcolumn.ToString() + "}", 賞与税額)[i];
                }

                if (役員賞与人員 != 0)
                {
                    xlsReportCtrl1.Cell("**Y_Z_" + (i + 1).ToString()).Value = String.Format("{0," + totalcolumn.ToString() + "}", 役員賞与税額)[i];
                }
            }

            totalcolumn = IsMaitsuki ? 10 : 9;

            // 年末調整不足
            if (年末調整不足 != 0)
            {
                // Year-end amounts use the same width as tax and are written only when nonzero.
                for (int i = 0; i < totalcolumn; i++)
                {
                    xlsReportCtrl1.Cell("**Husoku" + (i + 1).ToString()).Value = String.Format("{0," + totalcolumn.ToString() + "}", 年末調整不足)[i];
                }
            }

            totalcolumn = IsMaitsuki ? 10 : 9;

            // 年末調整超過
            if (年末調整超過 != 0)
            {
                for (int i = 0; i < totalcolumn; i++)
                {
                    xlsReportCtrl1.Cell("**Tyouka" + (i + 1).ToString()).Value = String.Format("{0," + totalcolumn.ToString() + "}", 年末調整超過)[i];
                }
            }
        }

        /// <summary>
        /// Adds one month to the running totals for every employee. The parameter Month hides the
        /// field of the same name, so the month summed here is the argument. The pay calls take
        /// Month - 1, so March reads index 2.
        /// </summary>
        private void CalcOneMonth(int Month)
        {
            foreach (var emp in App.EmpList)
            {
                //考慮する月だけ
                if (emp.modifyData.GetKazeiSum(Month - 1) != 0)
                {
                    // Headcount and salary dates depend on nonzero taxable pay, while pay and tax
                    // below are added for every employee.
                    人員++;
                    if (!isSet給与支払日1)
                    {
                        isSet給与支払日1 = true;
                        給与支払年月日1 = App.GetKyuyoData(Month).kml_sikyuubi;
                    }

                    給与支払年月日2 = App.GetKyuyoData(Month).kml_sikyuubi;
                }

                支給額 += emp.modifyData.GetKazeiSum(Month - 1);
                税額 += emp.modifyData.GetGensen(Month - 1);

                // j runs over bonus slots 1 to 4. A slot counts in this month when it is
                // registered and the month of its payment date equals Month. Because this sits
                // inside the employee loop, each employee adds their own amounts for every
                // matching slot.
                for (int j = 1; j <= 4; j++)
                {
                    //今月賞与があれば
                    if (App.GetShouyoData(j).sml_registered && App.GetShouyoData(j).sml_sikyuubi.Month == Month)
                    {
                        if (emp.kubun == ShainKubun.Yakuin)
                        {
                            if (!isSet役員賞与支払日1)
                            {
                                役員賞与支払年月日1 = App.GetShouyoData(j).sml_sikyuubi;
                                isSet役員賞与支払日1 = true;
                            }

                            役員賞与支払年月日2 = App.GetShouyoData(j).sml_sikyuubi;

                            // The headcount rises only for a nonzero taxable bonus, while the
                            // amounts are added either way.
                            if (emp.modifyData.ShouyoKazeiSum(j) != 0)
                                役員賞与人員++;

                            役員賞与支給額 += emp.modifyData.ShouyoKazeiSum(j);
                            役員賞与税額 += emp.modifyData.ShouyoGensen(j);

                        }
                        else
                        {
                            if (!isSet賞与支払日1)
                            {
                                賞与支払年月日1 = App.GetShouyoData(j).sml_sikyuubi;
                                isSet賞与支払日1 = true;
                            }

                            賞与支払年月日2 = App.GetShouyoData(j).sml_sikyuubi;

                            if (emp.modifyData.ShouyoKazeiSum(j) != 0)
                                賞与人員++;

                            賞与支給額 += emp.modifyData.ShouyoKazeiSum(j);
                            賞与税額 += emp.modifyData.ShouyoGensen(j);

                        }
                    }
                }

                //年末調整あれば 超過・不足に加算
                if (emp.nenmatsutaishou)
                {
                    // For employees marked for year-end adjustment, the month's value is split by
                    // sign. For example, 5000 adds 5000 to 年末調整超過, -3000 adds 3000 to 年末調整不足, and
                    // zero adds nothing.
                    NenmatsuData ND = emp.NenmatsuData;

                    if (ND.GetGakuToShowKyuyoMeisaiForm(Month) > 0)
                    {
                        年末調整超過 += Math.Abs(ND.GetGakuToShowKyuyoMeisaiForm(Month));
                    }
                    else
                    {
                        年末調整不足 += Math.Abs(ND.GetGakuToShowKyuyoMeisaiForm(Month));
                    }
                }
            }

        }





    }
}
