/*
 * Loads application-wide settings from the name/value rows of tb_value into public fields, using a
 * per-name default when a row is absent. For the three insurance rates, a missing or negative
 * stored value is replaced from the current user's registry key, or from the application settings
 * when the registry lacks it. The rate getters choose between a prefecture lookup through Calc and
 * the manually stored rates, depending on the auto flags. Load must run before Print or any As*
 * helper, because they all scan the cached rows; the static helpers write single rows straight to
 * the database.
 */
using System.Linq;
using System.Data;

using RegistryKey = Microsoft.Win32.RegistryKey;
using Registry = Microsoft.Win32.Registry;

namespace kyuyo
{
    class SystemData
    {
        /// <summary>
        /// Backed by the application's user settings rather than tb_value, so Load does not touch
        /// it.
        /// </summary>
        public bool ContinueRegister
        {
            get { return Properties.Settings.Default.ContinueRegister; }
            set { Properties.Settings.Default.ContinueRegister = value; }
        }

        /// <summary>
        /// Snapshot of every tb_value row, taken by Load; the As* lookups and Print read only this
        /// copy, so later database writes are not seen until Load runs again.
        /// </summary>
        DataRowCollection rows;

        public int db_version;
        public int process_year;
        public string original_company_name;
        public int kyuyo_last_used_month;
        public string sys_version;
        public int koyou_ritsu;
        public double kenpo_ritsu1;
        public double kenpo_ritsu2;
        public double kousei_ritsu;
        public KyuyoTiming kyuyo_timing;
        public bool use_custom_format;
        public string custom_format_filename;
        public float Get健保率1()
        {
            if (shahoritsu_auto)
            {
                TodouhukenbetsuKenkouhokenryouTableRow row
                    = Calc.GetKenkouhokenryouTableRow(this.todouhuken);

                if (row != null)
                {
                    return row.kenpo_ritsu;
                }
                else
                    return 0f;
            }
            else
            {
                return (float)kenpo_ritsu1;
            }
        }
        /// <summary>
        /// Same choice as Get健保率1, but the auto path adds kaigo_ritsu, e.g. a row with 10.0 and 1.8
        /// gives 11.8.
        /// </summary>
        public float Get健保率2()
        {
            if (shahoritsu_auto)
            {
                TodouhukenbetsuKenkouhokenryouTableRow row
                    = Calc.GetKenkouhokenryouTableRow(this.todouhuken);

                if (row != null)
                {
                    return row.kenpo_ritsu + row.kaigo_ritsu;
                }
                else
                    return 0f;
            }
            else
            {
                return (float)kenpo_ritsu2;
            }
        }
        public int Get雇用保険料率()
        {
            if (koyouritsu_auto)
            {
                return Calc.雇用保険料率;
            }
            else
            {
                return koyou_ritsu;
            }

        }
        public long gensen_nouhu;
        public string gensen_senribangou = "";
        public bool shahoritsu_auto;
        public bool koyouritsu_auto;
        public int koyou_jigyou;
        public string password;
        public string todouhuken = "";
        public string last_import_url = "";
        string customFormatFilePath;
        public string CustomFormatFilePath
        {
            get { return customFormatFilePath; }
            set { customFormatFilePath = value; }
        }
        /// <summary>
        /// True only when gensen_nouhu is 0, which is also what Load assigns when the row is
        /// absent.
        /// </summary>
        public bool IsNouhushoMaitsuki
        {
            get
            {
                return gensen_nouhu == 0;
            }
        }

        public void Load(DB db)
        {
            rows = db.GetAll("select * from tb_value");

            // The checked cast throws OverflowException for a stored value outside int range; an
            // absent name yields 0.
            db_version = checked((int)AsLong("db_version"));
            process_year = checked((int)AsLong("process_year"));
            original_company_name = AsString("original_company_name");
            kyuyo_last_used_month = checked((int)AsLong("kyuyo_last_used_month"));
            sys_version = AsString("sys_version");
            koyou_ritsu = checked((int)AsLong("koyou_ritsu", 0));
            password = AsString("password", "");
            use_custom_format = AsBool("use_custom_format", false);
            custom_format_filename = AsString("custom_format_filename", "");
            gensen_senribangou = AsString("gensen_senribangou", "");
            gensen_nouhu = AsLong("gensen_nouhu", 0);
            shahoritsu_auto = AsBool("shahoritsu_auto", true);
            koyouritsu_auto = AsBool("koyouritsu_auto", true);
            todouhuken = AsString("todouhuken", "13");
            koyou_jigyou = checked((int)AsLong("koyou_jigyou", 1));
            last_import_url = AsString("last_import_url", "");

            // 未設定の料率はレジストリから取る

            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(Consts.RegistryTop);

            // The default -1 works as a sentinel, so both an absent row and a stored negative
            // value fall through to the registry value, with the application setting used when the
            // registry has no such value.
            if (AsDouble("kenpo_ritsu1", -1) < 0)
                kenpo_ritsu1 = Util.ParseDouble(regkey.GetValue("kenpo_ristu1", Properties.Settings.Default.kenpo_ritsu1));
            else
                kenpo_ritsu1 = AsDouble("kenpo_ritsu1", 0);

            if (AsDouble("kenpo_ritsu2", -1) < 0)
                kenpo_ritsu2 = Util.ParseDouble(regkey.GetValue("kenpo_ristu2", Properties.Settings.Default.kenpo_ritsu2));
            else
                kenpo_ritsu2 = AsDouble("kenpo_ritsu2", 0);

            if (AsDouble("kousei_ritsu", -1) < 0)
                kousei_ritsu = Util.ParseDouble(regkey.GetValue("kousei_ritsu", Properties.Settings.Default.kousei_ritsu));
            else
                kousei_ritsu = AsDouble("kousei_ritsu", 0);

            // An absent row gives 1, which is cast to KyuyoTiming without checking that it is a
            // defined member.
            kyuyo_timing = (KyuyoTiming)checked((int)AsLong("kyuyo_timing", 1));

            // Closed only after all three rate lookups, which share this one key.
            regkey.Close();
        }

        bool AsBool(string name)
        {
            return AsBool(name, false);
        }

        /// <summary>
        /// Linear scan where the first row with a matching name wins; any nonzero parsed value
        /// counts as true.
        /// </summary>
        bool AsBool(string name, bool defaultValue)
        {
            foreach (DataRow r in rows)
            {
                if (DB.ToString(r["val_name"]) == name)
                    return Util.ParseLong(r["val_value"]) == 0 ? false : true;
            }
            return defaultValue;
        }

        long AsLong(string name)
        {
            return AsLong(name, 0);
        }

        /// <summary>
        /// Returns the parsed value of the first matching row, or defaultValue when no row has this
        /// name.
        /// </summary>
        long AsLong(string name, long defaultValue)
        {
            foreach (DataRow r in rows)
            {
                if (DB.ToString(r["val_name"]) == name)
                    return Util.ParseLong(r["val_value"]);
            }
            return defaultValue;
        }

        string AsString(string name)
        {
            return AsString(name, "");
        }

        /// <summary>
        /// An existing row with an empty value returns that value, not defaultValue.
        /// </summary>
        string AsString(string name, string defaultValue)
        {
            foreach (DataRow r in rows)
            {
                if (DB.ToString(r["val_name"]) == name)
                    return DB.ToString(r["val_value"]);
            }
            return defaultValue;
        }

        double AsDouble(string name, double defaultValue)
        {
            foreach (DataRow r in rows)
            {
                if (DB.ToString(r["val_name"]) == name)
                    return Util.ParseDouble(r["val_value"]);
            }
            return defaultValue;
        }

        public void Print()
        {
            foreach (DataRow r in rows)
            {
                App.LogDebug(r["val_name"] + " = [" + r["val_value"] + "]");
            }
        }

        /// <summary>
        /// Adds a row without checking for an existing name, so repeated calls can create
        /// duplicates; InsertIfNotFound guards against that.
        /// </summary>
        public static void Insert(DB db, string name, object value)
        {
            db.Execute("insert into tb_value (val_name, val_value) values (?,?)", name, value);
        }

        /// <summary>
        /// Changes every row with this name and does nothing when none exists.
        /// </summary>
        public static void Update(DB db, string name, object value)
        {
            db.Execute("update tb_value set val_value=? where val_name=?", value, name);
        }

        /// <summary>
        /// Returns true only when a row was inserted, so callers can tell a new setting from an
        /// existing one.
        /// </summary>
        public static bool InsertIfNotFound(DB db, string name, object value)
        {
            if (!IsNameExist(db, name))
            {
                Insert(db, name, value);
                return true;
            }
            else return false;
        }

        public static bool IsNameExist(DB db, string name)
        {
            DataRowCollection rows = db.GetAll("select * from tb_value where val_name=?", name);
            return !(rows.Count == 0);
        }

        public static void InsertOrUpdate(DB db, string name, object value)
        {
            // The unboxing cast needs GetOne to return the count boxed as long; any other numeric
            // type throws InvalidCastException.
            long count = (long)db.GetOne("select count(*) from tb_value where val_name=?", name);
            if (count == 0)
            {
                Insert(db, name, value);
            }
            else
            {
                Update(db, name, value);
            }
        }
    }

}
