/*
 * Runs self-checks of calculation and helper code. TestAll calls the TestAll of each group, and
 * each group runs its listed cases. Each case builds its inputs, calls the code under test and
 * compares the result with a fixed expected value. Checks go through Debug.Assert, so a failing
 * case raises an assertion only in builds where DEBUG is defined. AssertNearly allows for rounding
 * error in double results.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace kyuyo
{
    class Test
    {
        public static void TestAll()
        {
            new TestCalc().TestAll();
            new TestUtil().TestAll();
            new TestNenmatsu().TestAll();
            new TestEmployeeData().TestAll();
            new TestIntegerTextBox().TestAll();
        }

        /// <summary>
        /// Debug.Assert is compiled only when DEBUG is defined, so in other builds this checks
        /// nothing.
        /// </summary>
        public static void Assert(Boolean b)
        {
            if (!b)
            {
                Debug.Assert(b);
            }
        }

        public static void AssertNearly(double expected, double result)
        {
            // Passes when the values differ by less than 0.000001; for example, an expected 2.5
            // and a result of 2.5000001 pass.
            Debug.Assert(Math.Abs(expected - result) < 0.000001);
        }

        public class TestUtil
        {
            public void TestAll()
            {
                this.TestSishagonyuu();
                this.TestInRange();
                this.TestIsDateOlder();
                this.TestLTrimZero();
                this.TestIsDouNendo();
                this.TestExtractCityName();
            }

            public void TestSishagonyuu()
            {
                // The cases expect a second argument of 1 to round at the tens, so 6825.5 gives
                // 6830. They expect 0 to round at the ones, with .5 going up and .4 or .49999
                // going down.
                Double d = Util.Sishagonyuu(6825.5, 1);
                Assert(d == 6830);

                d = Util.Sishagonyuu(6825.5, 0);
                Assert((int)d == 6826);

                d = Util.Sishagonyuu(6825.4, 0);
                Assert((int)d == 6825);

                d = Util.Sishagonyuu(6825.49999, 0);
                Assert((int)d == 6825);
            }

            public void TestGoshaRokunyuu()
            {
                // Expects .5 to round down and anything above it, such as .51, to round up.
                double ret = Util.GoshaRokunyuu(123.5);
                Assert(ret == 123);
                ret = Util.GoshaRokunyuu(123.51);
                Assert(ret == 124);
            }

            public void TestInRange()
            {
                // The middle argument is the value. The cases expect both bounds to count as
                // inside, so with bounds 1 and 2 the values 1 and 2 pass and 3 fails.
                Test.Assert(Util.InRange<int>(1, 1, 2));
                Test.Assert(Util.InRange<int>(1, 2, 2));
                Test.Assert(!Util.InRange<int>(1, 3, 2));
            }
            public void TestIsDateOlder()
            {
                // Expects true when 1939-04-04 is earlier than the given year, month and day, and
                // false when it is later.
                Test.Assert(Util.IsDateOlder(new DateTime(1939, 4, 4), 2000, 10, 2));
                Test.Assert(Util.IsDateOlder(new DateTime(1939, 4, 4), 1939, 10, 2));
                Test.Assert(Util.IsDateOlder(new DateTime(1939, 4, 4), 1939, 4, 12));
                Test.Assert(!Util.IsDateOlder(new DateTime(1939, 4, 4), 1939, 4, 2));
                Test.Assert(!Util.IsDateOlder(new DateTime(1939, 4, 4), 1930, 10, 2));
            }
            public void TestLTrimZero()
            {
                // Leading zeros are removed, however many there are; empty input stays empty.
                Test.Assert(Util.LTrimZero("0123") == "123");
                Test.Assert(Util.LTrimZero("000123") == "123");
                Test.Assert(Util.LTrimZero("") == "");
                Test.Assert(Util.LTrimZero("123") == "123");
            }
            public void TestIsDouNendo()
            {
                // The cases treat April 2008 through March 2009 as the same year as 2008, and
                // March 2008 as not.
                Test.Assert(Util.IsDouNendo(2008, 2008, 4) == true);
                Test.Assert(Util.IsDouNendo(2008, 2008, 3) == false);
                Test.Assert(Util.IsDouNendo(2008, 2009, 3) == true);
            }
            public void TestExtractCityName()
            {
                // Expects the ward or city part that follows the prefecture. An input that is
                // already that part comes back whole, and an input with no such part gives an
                // empty string.
                Test.Assert(Util.ExtractCityName("東京都杉並区方南") == "杉並区");
                Test.Assert(Util.ExtractCityName("") == "");
                Test.Assert(Util.ExtractCityName("あああ") == "");
                Test.Assert(Util.ExtractCityName("杉並区") == "杉並区");
                Test.Assert(Util.ExtractCityName("東京都町田市") == "町田市");
            }


        }


        public class TestCalc
        {
            public void TestAll()
            {
                TestCalcShotokuzei();
                TestCalcShouyoShotokuzei();
                TestSanshutuNenzeigaku();
                TestLoadShouyoZeigakuTable();
            }

            public void TestCalcKenkouHoken()
            {
                return;
            }

            public void TestCalcKouseiNenkin()
            {
                // The rate is replaced for the test and put back in finally, so the system data is
                // restored however the block is left.
                double oldKouseiRitsu = App.systemData.kousei_ritsu;
                App.systemData.kousei_ritsu = 15.35;

                try
                {
                    long d = Calc.CalcKouseiNenkin(110000);
                    // The expected values equal half of wage × 15.35% with the .5 dropped. For
                    // example, 110000 × 0.1535 = 16885, half of that is 8442.5, and 8442 is
                    // expected.
                    Assert(d == 8442);
                    d = Calc.CalcKouseiNenkin(160000);
                    Assert(d == 12280);
                    d = Calc.CalcKouseiNenkin(590000);
                    Assert(d == 45282);
                }
                finally
                {
                    App.systemData.kousei_ritsu = oldKouseiRitsu;
                }
            }

            public void TestCalcShotokuzei()
            {
                return;
            }

            public void TestCalcShouyoShotokuzei()
            {
                return;
            }

            public void TestKoyouHoken()
            {
                // 1590 is 0.6% of 265000; no rate is set here, unlike in TestCalcKouseiNenkin.
                long ret = Calc.CalcKoyouHoken(265000);
                Assert(ret == 1590);
            }

            public void TestSanshutuNenzeigaku()
            {
                //1
                Assert(Calc.SanshutuNenzeigaku(1234) == 50);

                //2
                Assert(Calc.SanshutuNenzeigaku(2000123) == 102500);

                //3
                Assert(Calc.SanshutuNenzeigaku(4000123) == 372500);

                //4
                Assert(Calc.SanshutuNenzeigaku(8000123) == 1204000);

                //5
                Assert(Calc.SanshutuNenzeigaku(10000123) == 1764000);

            }

            public void TestLoadShouyoZeigakuTable()
            {
                return;
            }
        }

        public class TestNenmatsu
        {
            public void TestAll()
            {
                TestCalc13();
                TestCalc14();
            }
            public void TestCalc13()
            {
                // Each row holds the five inputs assigned below to nmt_seimei_shin, nmt_seimei,
                // nmt_kaigo_iryou, nmt_kojinnenkin and nmt_kojinnenkin_shin, then the expected
                // Calc13 result. For the first column alone the expected result rises and then
                // stops: 30000 gives 25000, 60000 gives 35000 (60000 / 4 + 20000), and 120000
                // gives 40000.
                long[,] testData =
                {
                    {0     ,0    ,0     , 0    , 0      , 0     },
                    {10000 ,0    ,0     , 0    , 0      , 10000 },
                    {20000 ,0    ,0     , 0    , 0      , 20000 },
                    {30000 ,0    ,0     , 0    , 0      , 25000 },
                    {40000 ,0    ,0     , 0    , 0      , 30000 },
                    {60000 ,0    ,0     , 0    , 0      , 35000 },
                    {120000,0    ,0     , 0    , 0      , 40000 },
                    {0     ,20000,0     , 0    , 0      , 20000 },
                    {0     ,40000,0     , 0    , 0      , 32500 },
                    {0     ,60000,0     , 0    , 0      , 40000 },
                    {0     ,80000,0     , 0    , 0      , 45000 },
                    {0     ,200000,0    , 0    , 0      , 50000 },
                    {20000 ,30000,0     , 0    , 0      , 40000 },
                    {20000 ,70000,0     , 0    , 0      , 42500 },
                    {0     ,0    ,42000 , 0    , 0      , 30500 },
                    {0     ,0    ,0     ,28000 , 40000  , 40000 },
                    {10000 ,20000,30000 ,40000 ,50000   ,95000  },
                    {6000  ,5000, 4000  ,3000  ,2000    ,20000  }
                };
                // GetLength(0) is the number of rows, so adding a row to the table adds a case.
                for (int i = 0; i < testData.GetLength(0); i++)
                {
                    NenmatsuData nen = new NenmatsuData();
                    nen.nmt_seimei_shin = testData[i, 0];
                    nen.nmt_seimei = testData[i, 1];
                    nen.nmt_kaigo_iryou = testData[i, 2];
                    nen.nmt_kojinnenkin = testData[i, 3];
                    nen.nmt_kojinnenkin_shin = testData[i, 4];
                    long d = nen.Calc13();
                    long kitai = testData[i, 5];
                    Assert(d == kitai);
                }

            }

            public void TestCalc14()
            {
                long ret;
                NenmatsuData nen = new NenmatsuData();
                // Expected results: 30000 and 12000 give 41000 (30000 + 11000), 30000 and 1 give
                // 30001, and 60000 with 23000 gives 50000.
                nen.nmt_jisin = 30000;
                nen.nmt_tyoukisongai = 12000;
                ret = nen.Calc14();
                Assert(ret == 41000);

                nen = new NenmatsuData();
                nen.nmt_jisin = 30000;
                nen.nmt_tyoukisongai = 1;
                ret = nen.Calc14();
                Assert(ret == 30001);

                nen = new NenmatsuData();
                nen.nmt_jisin = 60000;
                nen.nmt_tyoukisongai = 23000;
                ret = nen.Calc14();
                Assert(ret == 50000);
            }
        }

        public class TestEmployeeData
        {
            public void TestAll()
            {
                TestGetYuukyuuKurikoshi();
                TestGetLastKyuyoMeisaiYuukyuuNokori();
            }
            public void TestGetYuukyuuKurikoshi()
            {
                EmployeeData e = new EmployeeData();
                double a;

                e.zennenyuukyuu = 5.5;
                e.yuukyuu = 21L;
                e.yuukyuuShutokuNisuuList[0] = 1;
                e.yuukyuuShutokuNisuuList[1] = 2;
                e.yuukyuuShutokuNisuuList[2] = 3;
                e.yuukyuuShutokuNisuuList[3] = 4;
                e.yuukyuuShutokuNisuuList[4] = 5;
                e.yuukyuuShutokuNisuuList[5] = 0;
                e.yuukyuuShutokuNisuuList[6] = 0;
                e.yuukyuuShutokuNisuuList[7] = 0;
                e.yuukyuuShutokuNisuuList[8] = 0;
                e.yuukyuuShutokuNisuuList[9] = 2.5;
                e.yuukyuuShutokuNisuuList[10] = 0;
                e.yuukyuuShutokuNisuuList[11] = 1.1;

                // For month m, the cases expect the balance to start from zennenyuukyuu and
                // subtract the first m entries of yuukyuuShutokuNisuuList. yuukyuu is added once m
                // reaches the second argument, 4.
                a = e.GetYuukyuuKurikoshi(1, 4);
                Test.AssertNearly(5.5 - 1, a);
                a = e.GetYuukyuuKurikoshi(2, 4);
                Test.AssertNearly(5.5 - 1 - 2, a);
                a = e.GetYuukyuuKurikoshi(3, 4);
                Test.AssertNearly(5.5 - 1 - 2 - 3, a);
                a = e.GetYuukyuuKurikoshi(4, 4);
                Test.AssertNearly(5.5 - 1 - 2 - 3 - 4 + 21, a);
                a = e.GetYuukyuuKurikoshi(12, 4);
                Test.AssertNearly(5.5 - 1 - 2 - 3 - 4 + 21 - 5 - 2.5 - 1.1, a);
            }

            public void TestGetLastKyuyoMeisaiYuukyuuNokori()
            {
                EmployeeData e = new EmployeeData();
                double a;

                e.zennenyuukyuu = 5.5;
                e.yuukyuu = 21L;
                // The expected results below pass over entries of -1.
                e.yuukyuuNokoriNisuuList[0] = 5;
                e.yuukyuuNokoriNisuuList[1] = -1;
                e.yuukyuuNokoriNisuuList[2] = 10;
                e.yuukyuuNokoriNisuuList[3] = 8;
                e.yuukyuuNokoriNisuuList[4] = 6;
                e.yuukyuuNokoriNisuuList[5] = -1;
                e.yuukyuuNokoriNisuuList[6] = -1;
                e.yuukyuuNokoriNisuuList[7] = 4;
                e.yuukyuuNokoriNisuuList[8] = -1;
                e.yuukyuuNokoriNisuuList[9] = 2.5;
                e.yuukyuuNokoriNisuuList[10] = -1;
                e.yuukyuuNokoriNisuuList[11] = -1;

                // The cases expect the last entry other than -1 among the months before the given
                // one, and zennenyuukyuu when there is none. Month 12 gives index 9's 2.5, month 9
                // gives index 7's 4, and month 1 gives 5.5.
                a = e.GetLastKyuyoMeisaiYuukyuuNokori(12);
                AssertNearly(2.5, a);
                a = e.GetLastKyuyoMeisaiYuukyuuNokori(11);
                AssertNearly(2.5, a);
                a = e.GetLastKyuyoMeisaiYuukyuuNokori(9);
                AssertNearly(4, a);
                a = e.GetLastKyuyoMeisaiYuukyuuNokori(1);
                AssertNearly(5.5, a);
            }
        }

    }

    public class TestIntegerTextBox
    {
        public void TestAll()
        {
            TestParseLongEx();
        }

        public void TestParseLongEx()
        {
            // The cases expect the parts around 'm' and 's' to join into one number. "m9s500" and
            // "9s 500" both give 9500, so a missing leading part and a space are both allowed.
            Test.Assert(Beta.IntegerTextBox.ParseLongEx("25m9s") == 259000);
            Test.Assert(Beta.IntegerTextBox.ParseLongEx("25m9s500") == 259500);
            Test.Assert(Beta.IntegerTextBox.ParseLongEx("m9s500") == 9500);
            Test.Assert(Beta.IntegerTextBox.ParseLongEx("9s 500") == 9500);
        }
    }
}
