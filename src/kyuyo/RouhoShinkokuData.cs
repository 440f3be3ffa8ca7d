/*
 * Holds one labour-insurance declaration record and computes its premiums. Load reads the table's
 * row into arrays indexed by category; Shuukei refills counts and bases from a RoudouHoken2 tally
 * and zeroes the rates; Calc derives premiums, the instalment split and the Jyuutou, Kanpu and
 * Husoku amounts from bases, rates and Shinkokuzumi. Save writes the inputs and those derived
 * values to the row with rhs_sno 1, so Calc has to run after any input change for the saved
 * results to match.
 */
using System;
using System.Linq;
using System.Data;

namespace kyuyo
{
    public class RouhoShinkokuData
    {

        /// <summary>
        /// Kakutei arrays have six slots and Gaisan arrays five; the loops in Load, Save and Calc
        /// cover exactly these ranges.
        /// </summary>
        const int KAKUTEI_COUNT = 6;
        const int GAISAN_COUNT = 5;

        long rhs_sno;
        bool rhs_registered;

        public long Kanpu {
            get { return _Kanpu; }
            // Only a value no larger than the absolute difference from GetSashihiki is stored, and
            // larger ones are silently ignored: with a difference of -500, 300 is kept but 600 is
            // dropped.
            set { if (!(Math.Abs(GetSashihiki()) < value)) _Kanpu = value; }
        }

        public int NouhuKaisuu
        {
            get { return _NouhuKaisuu; }
            set
            {
                // Any count outside 1 to 3 throws, including a value read from the database by
                // Load.
                if(1 <= value && value <= 3)
                    _NouhuKaisuu = value;
                else
                    throw new Exception("NouhuKaisuu 不正な値 = [" + value.ToString() + "]");
            }
        }
        private RoudouHoken2 rh = new RoudouHoken2();

        int JyoujiShiyouRoudoushaSuu;
        int KoyouHokenHihokenshaSuu;
        int MenjyoTaishouKounenreiRoudoushaSuu;

        public long[] KakuteiSanteiKiso = new long[KAKUTEI_COUNT];
        public float[] KakuteiRitsu = new float[KAKUTEI_COUNT];
        public long[] KakuteiHokenryou = new long[KAKUTEI_COUNT];
        public long[] GaisanSanteiKiso = new long[GAISAN_COUNT];
        public float[] GaisanRitsu = new float[GAISAN_COUNT];
        public long[] GaisanHokenryou = new long[GAISAN_COUNT];
        public long Shinkokuzumi;

        /// <summary>
        /// Per-instalment amounts for up to three periods, filled by Calc and read through the
        /// 1-based GetKibetsu methods.
        /// </summary>
        private long[] KibetsuGaisanHokenryou = new long[3];
        private long[] KibetsuJyuutou = new long[3];
        private long[] KibetsuHusoku = new long[3];
        public long Jyuutou;
        private long _Kanpu;
        public long Husoku;

        private EmployeeData[] employees;
        private int _NouhuKaisuu;

        public RouhoShinkokuData()
        {
            // Set through the property so the 1 to 3 check applies; Calc picks its instalment
            // split from this value.
            NouhuKaisuu = 1;

            #region KakuteiRitsu
            KakuteiRitsu[0] = 0;
            KakuteiRitsu[1] = 0;
            KakuteiRitsu[2] = 0;
            KakuteiRitsu[3] = 0;

            KakuteiRitsu[4] = 0;

            KakuteiRitsu[5] = 0;
            #endregion
        }
        public void Load()
        {
            // Column names carry the array index as a suffix, so rhs_kakuteiritsu3 loads into
            // KakuteiRitsu[3].
            DataRow dr = App.DB.GetRow("select * from tb_rouhoshinkokusho");
            rhs_sno = DB.ToLong(dr["rhs_sno"]);
            rhs_registered = DB.ToBool(dr["rhs_registered"]);
            JyoujiShiyouRoudoushaSuu = (int)DB.ToLong(dr["rhs_jyoujishiyouroudoushasuu"]);
            KoyouHokenHihokenshaSuu = (int)DB.ToLong(dr["rhs_koyouhokenhihohenshasuu"]);
            MenjyoTaishouKounenreiRoudoushaSuu = (int)DB.ToLong(dr["rhs_menjyotaishou"]);
            for (int i = 0; i <= 5; i++)
            {
                KakuteiSanteiKiso[i] = DB.ToLong(dr[string.Format("rhs_kakuteikisosantei{0}", i)]);
            }
            for (int i = 0; i <= 5; i++)
            {
                KakuteiRitsu[i] = DB.ToFloat(dr[string.Format("rhs_kakuteiritsu{0}", i)]);
            }
            for (int i = 0; i <= 5; i++)
            {
                KakuteiHokenryou[i] = DB.ToLong(dr[string.Format("rhs_kakuteihokenryou{0}", i)]);
            }
            for (int i = 0; i <= 4; i++)
            {
                GaisanSanteiKiso[i] = DB.ToLong(dr[string.Format("rhs_gaisankisosantei{0}", i)]);
            }
            for (int i = 0; i <= 4; i++)
            {
                GaisanRitsu[i] = DB.ToFloat(dr[string.Format("rhs_gaisanritsu{0}", i)]);
            }
            for (int i = 0; i <= 4; i++)
            {
                GaisanHokenryou[i] = DB.ToLong(dr[string.Format("rhs_gaisanhokenryou{0}", i)]);
            }
            NouhuKaisuu = (int)DB.ToLong(dr["rhs_nouhukaisuu"]);
            Shinkokuzumi = DB.ToLong(dr["rhs_shinkokuzumi"]);
        }
        public void Save()
        {
            // Marked registered in memory before the update runs, and rhs_registered is written as
            // 1.
            rhs_registered = true;
            UpdateSQLBuilder usb = new UpdateSQLBuilder("tb_rouhoshinkokusho");
            usb.Add("rhs_registered", 1);
            usb.Add("rhs_jyoujishiyouroudoushasuu", JyoujiShiyouRoudoushaSuu);
            usb.Add("rhs_koyouhokenhihohenshasuu", KoyouHokenHihokenshaSuu);
            usb.Add("rhs_menjyotaishou", MenjyoTaishouKounenreiRoudoushaSuu);
            for (int i = 0; i <= 5; i++)
            {
                usb.Add(string.Format("rhs_kakuteikisosantei{0}", i), KakuteiSanteiKiso[i]);
            }
            for (int i = 0; i <= 5; i++)
            {
                usb.Add(string.Format("rhs_kakuteiritsu{0}", i), KakuteiRitsu[i]);
            }
            for (int i = 0; i <= 5; i++)
            {
                usb.Add(string.Format("rhs_kakuteihokenryou{0}", i), KakuteiHokenryou[i]);
            }
            for (int i = 0; i <= 4; i++)
            {
                usb.Add(string.Format("rhs_gaisankisosantei{0}", i), GaisanSanteiKiso[i]);
            }
            for (int i = 0; i <= 4; i++)
            {
                usb.Add(string.Format("rhs_gaisanritsu{0}", i), GaisanRitsu[i]);
            }
            for (int i = 0; i <= 4; i++)
            {
                usb.Add(string.Format("rhs_gaisanhokenryou{0}", i), GaisanHokenryou[i]);
            }
            usb.Add("rhs_nouhukaisuu", NouhuKaisuu);
            usb.Add("rhs_shinkokuzumi", Shinkokuzumi);
            // These derived values are stored as they stand, and the three Get results are
            // computed from them at save time.
            usb.Add("rhs_jyuutou", this.Jyuutou);
            usb.Add("rhs_kanpu", this.Kanpu);
            usb.Add("rhs_husoku", this.Husoku);
            usb.Add("rhs_kibetsuhokenryou1", KibetsuGaisanHokenryou[0]);
            usb.Add("rhs_kibetsuhokenryou2", KibetsuGaisanHokenryou[1]);
            usb.Add("rhs_kibetsuhokenryou3", KibetsuGaisanHokenryou[2]);
            usb.Add("rhs_kibetsujyuutou1", this.KibetsuJyuutou[0]);
            usb.Add("rhs_kibetsujyuutou2", this.KibetsuJyuutou[1]);
            usb.Add("rhs_kibetsujyuutou3", this.KibetsuJyuutou[2]);
            usb.Add("rhs_kibetsuhusoku1", KibetsuHusoku[0]);
            usb.Add("rhs_kibetsuhusoku2", KibetsuHusoku[1]);
            usb.Add("rhs_kibetsuhusoku3", KibetsuHusoku[2]);
            usb.Add("rhs_konkiroudouhokenryou", GetKonkiRoudouHokenryou());
            usb.Add("rhs_ippannkyoshutsukin", GetIppanKyoshutukin());
            usb.Add("rhs_konkinouhugaku", GetKonkiNouhugaku());
            usb.SetWhere("rhs_sno=?", 1);

            // The update targets rhs_sno 1, and the assertion requires exactly one row to have
            // changed.
            int n = App.DB.Execute(usb);
            App.Assert(n == 1);
        }

        public void Calc()
        {
            for (int n = 1; n < KAKUTEI_COUNT; n++)
            {
                // Each premium is base times rate, with the float rate widened to decimal and the
                // fraction dropped by the long cast: base 1,234,567 at rate 0.5 gives 617283.
                KakuteiHokenryou[n] = (long)(KakuteiSanteiKiso[n] * (decimal)KakuteiRitsu[n]);
            }
            // The totals at index 0 add categories 1 and 4 only; categories 2 and 3 are computed
            // but left out of them.
            KakuteiHokenryou[0] = KakuteiHokenryou[1] + KakuteiHokenryou[4];
            KakuteiRitsu[0] = KakuteiRitsu[1] + KakuteiRitsu[4];

            GaisanRitsu[0] = GaisanRitsu[1] + GaisanRitsu[4];

            for (int n = 1; n < GAISAN_COUNT; n++)
            {
                GaisanHokenryou[n] = (long)(GaisanSanteiKiso[n] * (decimal)GaisanRitsu[n]);
            }
            GaisanHokenryou[0] = GaisanHokenryou[1] + GaisanHokenryou[4];

            // The estimated total is split with any remainder going to the first instalment: for 3
            // instalments 1000 becomes 334, 333, 333, and for 2 instalments 1001 becomes 501, 500.
            switch (NouhuKaisuu)
            {
                case 1:
                    KibetsuGaisanHokenryou[0] = GaisanHokenryou[0];
                    KibetsuGaisanHokenryou[1] = 0;
                    KibetsuGaisanHokenryou[2] = 0;
                    break;
                case 2:
                    KibetsuGaisanHokenryou[0] = GaisanHokenryou[0] - (GaisanHokenryou[0] / 2);
                    KibetsuGaisanHokenryou[1] = GaisanHokenryou[0] / 2;
                    KibetsuGaisanHokenryou[2] = 0;
                    break;
                case 3:
                    KibetsuGaisanHokenryou[0] = GaisanHokenryou[0] - (GaisanHokenryou[0] / 3) * 2;
                    KibetsuGaisanHokenryou[1] = GaisanHokenryou[0] / 3;
                    KibetsuGaisanHokenryou[2] = GaisanHokenryou[0] / 3;
                    break;
            }

            long sa = GetSashihiki();
            long kisa;
            // A non-negative difference is a shortfall owed in the first period; a negative one
            // becomes kisa, the excess to set against instalments.
            if (0 <= sa)
            {
                kisa = 0;
                Husoku = Math.Abs(sa);
                Kanpu = 0;
                KibetsuHusoku[0] = Husoku;
            }
            else
            {
                kisa = Math.Abs(sa);
                Husoku = 0;

                KibetsuHusoku[0] = 0;
            }

            long jyuutou_kanpu_sa = kisa;

            for (int i = 0; i < 3; i++)
            {
                KibetsuJyuutou[i] = 0;
            }
            // Instalments are filled in order, each taking at most its own estimate until kisa
            // runs out: with 300, 300, 300 and kisa 500 this gives 300, 200, 0, while kisa 1000
            // gives 300, 300, 300 and leaves 100.
            for (int i = 0; jyuutou_kanpu_sa > 0 && i < 3; i++)
            {
                KibetsuJyuutou[i] = Math.Min(KibetsuGaisanHokenryou[i], jyuutou_kanpu_sa);
                jyuutou_kanpu_sa -= KibetsuJyuutou[i];
            }

            // Any leftover becomes Kanpu and Jyuutou is what was applied, so kisa 1000 gives Kanpu
            // 100 and Jyuutou 900; the leftover never exceeds the absolute difference, so the
            // Kanpu setter accepts it.
            if (jyuutou_kanpu_sa > 0)
            {
                Kanpu = jyuutou_kanpu_sa;
                Jyuutou = kisa - jyuutou_kanpu_sa;
                jyuutou_kanpu_sa = 0;
            }
            else
            {
                Jyuutou = kisa;
                Kanpu = 0;
            }

            KibetsuHusoku[0] = Husoku;
            // Periods 2 and 3 still owe their instalment less what was applied, which is 100 and
            // 300 for kisa 500; period 1 carries Husoku instead.
            KibetsuHusoku[1] = KibetsuGaisanHokenryou[1] - KibetsuJyuutou[1];
            KibetsuHusoku[2] = KibetsuGaisanHokenryou[2] - KibetsuJyuutou[2];
        }

        public long GetSashihiki()
        {
            // A positive result means more is owed and a negative one an excess to apply.
            return KakuteiHokenryou[0] - Shinkokuzumi;
        }
        public long GetKibetsuGaisanHokenryou(int ki)
        {
            // ki is 1-based, and only 1 to 3 are valid; other values throw
            // IndexOutOfRangeException.
            return KibetsuGaisanHokenryou[ki - 1];
        }
        public long GetKibetsuJyuutou(int ki)
        {
            return KibetsuJyuutou[ki - 1];
        }
        public long GetKibetsuHusoku(int ki)
        {
            return KibetsuHusoku[ki - 1];
        }

        // 年度更新　今期労働保険料　＝　当該生産期の概算労働保険料 ― 充当額 ＋ 当該生産期の不足額
        public long GetKonkiRoudouHokenryou()
        {
            long hokenryou_sa = GetSashihiki();
            long konkiRoudouHokenryou;
            // Uses the same sign test as Calc: with a first instalment of 334 fully covered by a
            // Jyuutou of 334, the result is 0.
            if (0 <= hokenryou_sa)
            {
                konkiRoudouHokenryou = GetKibetsuGaisanHokenryou(1) + GetKibetsuHusoku(1);
            }
            else
            {
                konkiRoudouHokenryou = GetKibetsuGaisanHokenryou(1) - GetKibetsuJyuutou(1);
            }
            return konkiRoudouHokenryou;
        }
        public long GetIppanKyoshutukin()
        {
            // The last confirmed slot, index 5, which Calc fills as base times rate.
            return KakuteiHokenryou[5];
        }
        // 今期納付額　＝　今期労働保険料　＋　今期一般拠出金
        public long GetKonkiNouhugaku()
        {
            return GetKonkiRoudouHokenryou() + GetIppanKyoshutukin();
        }

        public int GetJyouyouShiyouRoudoushaSuu()
        {
            return JyoujiShiyouRoudoushaSuu;
        }
        public int GetKoyouhokenHihokenshasuu()
        {
            return KoyouHokenHihokenshaSuu;
        }
        public int GetMenjyoTaishouKounenreiRoudoushasuu()
        {
            return MenjyoTaishouKounenreiRoudoushaSuu;
        }

        public void Dump()
        {
            App.LogDebug(string.Format("充当額＝{0}  還付額＝{1}  不足額＝{2}", Jyuutou, Kanpu, Husoku));
            for (int i = 1; 0 <= i && i <= 3; i++)
            {
                App.LogDebug(string.Format("第1期 {0}  {1}  {2}", GetKibetsuGaisanHokenryou(i), GetKibetsuJyuutou(i), GetKibetsuHusoku(i)));
            }
            App.LogDebug(string.Format("今期労働保険料＝{0}  一般拠出金＝{1}  今期納付額＝{2}", GetKonkiRoudouHokenryou(), GetIppanKyoshutukin(), GetKonkiNouhugaku()));
        }

        public bool CanEnnou()
        {
            // Because && binds tighter than ||, a total of 250000 qualifies only when
            // KoyouHokenHihokenshaSuu is 0, while 400000 or more always qualifies.
            return
                GaisanHokenryou[0] >= 400000
                || GetKoyouhokenHihokenshasuu() == 0 && ! (GaisanHokenryou[0] < 200000);
        }

        public bool IsRegistered()
        {
            return rhs_registered;
        }

        public void Shuukei()
        {
            try
            {
                // If the tally throws RouhoZennenException, its message is shown and the method
                // returns with every field unchanged.
                rh.Shuukei();
            }
            catch (RouhoZennenException e)
            {
                Util.MsgBox(e.Message);
                return;
            }

            JyoujiShiyouRoudoushaSuu = rh.GetJyouyouShiyouRoudoushaSuu();
            KoyouHokenHihokenshaSuu = rh.GetKoyouHokenHihokenshaSuu();
            MenjyoTaishouKounenreiRoudoushaSuu = rh.GetMenjyoTaishouKounenreiRoudoushaSuu();

            this.KakuteiSanteiKiso[1] = rh.GetRousaiHokenBun();
            KakuteiSanteiKiso[2] = rh.GetKoyouHokenBun();
            KakuteiSanteiKiso[3] = rh.GetKounenreiBun();
            // Slot 4 is KoyouHokenBun less KounenreiBun, and slot 5 reuses the base of slot 1.
            KakuteiSanteiKiso[4] = rh.GetKoyouHokenBun() - rh.GetKounenreiBun();
            KakuteiSanteiKiso[5] = KakuteiSanteiKiso[1];

            // Rates are reset to 0, so Calc yields zero premiums until rates are entered again;
            // KakuteiRitsu[0] is left for Calc to recompute.
            this.KakuteiRitsu[1] = 0;
            this.KakuteiRitsu[2] = 0;
            this.KakuteiRitsu[3] = 0;
            this.KakuteiRitsu[4] = 0;
            this.KakuteiRitsu[5] = 0;

            this.GaisanRitsu[0] = 0;
            this.GaisanRitsu[1] = 0;
            this.GaisanRitsu[2] = 0;
            this.GaisanRitsu[3] = 0;
            this.GaisanRitsu[4] = 0;

            // Estimated bases for slots 1 to 4 copy the confirmed ones, and GaisanSanteiKiso[0] is
            // not touched.
            this.GaisanSanteiKiso[1] = KakuteiSanteiKiso[1];
            this.GaisanSanteiKiso[2] = KakuteiSanteiKiso[2];
            this.GaisanSanteiKiso[3] = KakuteiSanteiKiso[3];
            this.GaisanSanteiKiso[4] = KakuteiSanteiKiso[4];
        }
    }
}
