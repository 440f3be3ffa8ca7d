/*
 * Base form for the app's screens that bundles shared behaviour: Prev/Next button enabling, a
 * close-confirmation hook, recolouring on load, keyboard shortcuts, tooltip defaults, initial
 * focus and edition-based disabling. Each SetPrevNextButtonState call overwrites the protected
 * prevEmp and nextEmp fields with the latest EmployeeData.FindPrevNext result, so derived forms
 * read them only after such a call. OnLoad uses GetAllControls to walk the whole control tree.
 * OnKeyDown routes Ctrl+F to an EmployeeTree and Enter to MoveFocusByEnterKey, while the static
 * IsShortcut helpers only test keys and leave acting on them to the caller.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace kyuyo
{
    /// <summary>
    /// フレームワーク親フォーム
    /// </summary>
    [ToolboxItem(false)]
    public partial class MyForm : Form
    {
        #region フィールド
        /// <summary>
        /// 直前の選択アイテム
        /// </summary>
        protected EmployeeData prevEmp;

        /// <summary>
        /// 直後の選択アイテム
        /// </summary>
        protected EmployeeData nextEmp;
        #endregion

        #region SetPrevNextButtonState()のオーバーロード

        public enum SetPrevNextButtonStateOption
        {
            Kyuyo,
            Shouyo,
            General,
        }

        /// <summary>
        /// ボタンの有効性を設定する
        /// ※ モジュールレベル変数prevEmp,nextEmp(EmployeeData型)を使用するので注意
        /// </summary>
        /// <param name="EmpList">ローカル従業員データリスト</param>
        /// <param name="currentEmpSno">編集中の従業員のSno</param>
        /// <param name="btnPrev"></param>
        /// <param name="btnNext"></param>
        protected void SetPrevNextButtonState(EmployeeData[] EmpList, long currentEmpSno, Button btnPrev, Button btnNext)
        {
            // モジュールレベル変数prevEmp,nextEmp(EmployeeData型)に最後の検索結果がキープされています！
            EmployeeData.FindPrevNext(EmpList, currentEmpSno, out prevEmp, out nextEmp);

            // モジュールレベル変数prevEmp,nextEmp(EmployeeData型) がnullかどうかを判定して渡しています。
            btnPrev.Enabled = !(prevEmp == null);
            // Each button follows its own field, so a null prevEmp disables only Prev; both
            // buttons are re-evaluated on every call.
            btnNext.Enabled = !(nextEmp == null);
        }

        /// <summary>
        /// The predicate is handed on to FindPrevNext together with the list; prevEmp and nextEmp
        /// are overwritten exactly as in the overload above.
        /// </summary>
        protected void SetPrevNextButtonState(EmployeeData[] empList, long currentEmpSno, Button btnPrev, Button btnNext, Predicate<EmployeeData> pred)
        {
            // モジュールレベル変数prevEmp,nextEmp(EmployeeData型)に最後の検索結果がキープされています！
            EmployeeData.FindPrevNext(empList, currentEmpSno, out prevEmp, out nextEmp, pred);

            // モジュールレベル変数prevEmp,nextEmp(EmployeeData型) がnullかどうかを判定して渡しています。
            btnPrev.Enabled = !(prevEmp == null);
            btnNext.Enabled = !(nextEmp == null);
        }

        #endregion

        #region Closingイベント
        /// <summary>
        /// Closing処理（終了時の確認処理）を引き受け処理 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // A derived form's ConfirmClose override runs here, before the base handler raises the
            // Closing event.
            ConfirmClose(); // 終了時の確認処理

            base.OnClosing(e);
        }

        /// <summary>
        /// 画面を離れてよいか確認する。離れてよければtrue
        /// </summary>
        public virtual bool ConfirmClose() { return true; }
        #endregion

        #region BackColor設定機能

        /// <summary>
        /// フォームの色を設定に従って変更する
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(System.EventArgs e)
        {
            // The base call runs first, so Load event handlers have already run before the
            // recolouring below.
            base.OnLoad(e);

            // **********************************************
            //  色の初期化処理を追加する
            // **********************************************************

            Control[] allControls = GetAllControls(this); // 再帰的にすべてのコントロールを取得する
            foreach (Control c in allControls)
            {
                if (c is Label)
                {
                    // Only labels whose BackColor equals exactly this ARGB value are restyled from
                    // Settings; labels with any other colour keep their designer colours.
                    if (c.BackColor.Equals(System.Drawing.Color.FromArgb(184, 212, 253)))
                    {
                        c.ForeColor = Properties.Settings.Default.LabelForeColor;
                        c.BackColor = Properties.Settings.Default.LabelBackColor;
                    }
                }
            }

            // Set after the loop; child controls that do not set their own BackColor inherit it,
            // because BackColor is an ambient property.
            this.BackColor = Properties.Settings.Default.MyFormBackColor;
        }

        /// <summary>
        /// すべてのコントロールを再帰的に取得する関数
        /// </summary>
        /// <param name="top"></param>
        /// <returns></returns>
        public Control[] GetAllControls(Control top)
        {
            // Pre-order depth-first collection: each control is added before its descendants, and
            // top itself is excluded.
            System.Collections.ArrayList controls = new System.Collections.ArrayList();
            foreach (Control control in top.Controls)
            {
                controls.Add(control);
                // Example: a form holding a panel that contains a textbox yields [panel, textbox];
                // a control with no children contributes an empty array.
                controls.AddRange(GetAllControls(control));
            }

            return (Control[])controls.ToArray(typeof(Control));
        }
        #endregion
        #region ショートカットキー機能
        /// <summary>
        ///  OnKeyDown 処理を再定義
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // あれば、Ctrl+Fを横取りプレス要素検索「Tree」に渡す処理です。
            if (e.Control && e.KeyCode == Keys.F) // コントロールキーが押下されていて、Fキーが押下された
            {
                // Only direct children of the form are searched, so an EmployeeTree placed inside
                // a panel would not be found.
                foreach (Control c in this.Controls) // コントロールの中から「EmployeeTree」を検索
                {
                    if (c is EmployeeTree) // 見つけたら「EmployeeTree」型にキャスト 
                    {
                        EmployeeTree et = (EmployeeTree)c;
                        // Shift is passed through, so the tree receives both Ctrl+F and
                        // Ctrl+Shift+F.
                        et.FocusSearchTextBox(e.Shift); // Ctrl + F に対する動作
                        e.SuppressKeyPress = true; // Windows標準の「Ctrl + F」発動を防ぎます
                    }
                }
            }

            // ctrl 押下時以外でEnterを押下した際、次項目に飛ばす機能
            MoveFocusByEnterKey(this, e);

            // The base call raises the KeyDown event after the handling above, so subscribers see
            // any SuppressKeyPress already set.
            base.OnKeyDown(e);

        }
        /// <summary>
        /// タブ移動用メソッド(フォーム,キーイベントクラス)
        /// </summary>
        /// <param name="f">フォーカス対象フォーム</param>
        /// <param name="e">キーイベントクラス</param>
        public static void MoveFocusByEnterKey(Form f, KeyEventArgs e)
        {
            // A form's OnKeyDown sees keys pressed in child controls only while KeyPreview is
            // enabled.
            if (e.KeyCode == Keys.Return)
            {
                if (!e.Control) // Returnキーが押されていて Ctrlキーが押されていないなら
                {
                    // Shift+Enter moves backwards; only TabStop controls are chosen, nested
                    // containers are entered, and the search wraps around at the ends.
                    f.SelectNextControl(f.ActiveControl, !e.Shift, true, true, true);
                    e.SuppressKeyPress = true; // Enterキーに割り当てられているシステム既定のボタンを止めます
                    // Debug.Print is conditional on DEBUG, so this line and its argument are
                    // dropped in release builds.
                    Debug.Print("ActiveControl = " + f.ActiveControl.Name);
                }
            }
        }
        /// <summary>
        /// Ctrl + S の判定
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static bool IsShortcutRegister(KeyEventArgs e) // 確定
        {
            // Other modifiers are not checked, so Ctrl+Shift+S also returns true.
            return (e.Control && e.KeyCode == Keys.S); // ctrl + S
        }
        /// <summary>
        /// ←「F2」の判定
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static bool IsShortcutPrev(KeyEventArgs e) // 確定
        {
            // F2 matches with or without modifiers.
            return (e.KeyCode == Keys.F2);
        }
        /// <summary>
        /// ←「F3」の判定
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static bool IsShortcutNext(KeyEventArgs e) // 確定
        {
            // F3 matches with or without modifiers.
            return (e.KeyCode == Keys.F3);
        }
        #endregion

        #region ToolTip
        /// <summary>
        /// ToolTip の初期設定
        /// </summary>
        /// <param name="toolTip"></param>
        public static void InitToolTip(ToolTip toolTip)
        {
            // ToolTip delays are in milliseconds, so the tip appears 100 ms after the pointer
            // rests.
            toolTip.InitialDelay = 100;
            toolTip.AutoPopDelay = 5000000;

        }
        #endregion

        #region 初期カーソル位置設定
        /// <summary>
        /// とりあえず対処療法的にTabIndexが小さい先頭のコントロールにフォーカスを合わせる処理を実装しておく。
        /// </summary>
        public virtual void SetInitialFocus()
        {
            int minIndex = int.MaxValue;
            Control firstPosCtrl = null;
            // Only direct children are considered; the nested if requires both a smaller TabIndex
            // and TabStop.
            foreach (Control c in this.Controls)
            {
                // The strict < keeps the first control in Controls order when TabIndex values tie.
                // Example: TabIndex 1 with TabStop off and TabIndex 3 with TabStop on selects the
                // second control.
                if (c.TabIndex < minIndex)
                    if (c.TabStop)
                    {
                        minIndex = c.TabIndex;
                        firstPosCtrl = c;
                    }
            }
            // If no child has TabStop set, focus is left unchanged.
            if (firstPosCtrl != null)
                firstPosCtrl.Select();
        }

        #endregion

        #region Lightエディション判定処理
        /// <summary>
        /// ライトエディションでないときは、引数として受け取ったコントロールを使用不可にする
        /// </summary>
        /// <param name="c">コントロール(ボタン等）</param>
        public static void DisableByEdition(Control c)
        {
            // The control is disabled only when the edition is Light; otherwise its Enabled state
            // is left as it is, never set to true here.
            if (App.Edition == App.ApplicationEdition.Light)
            {
                c.Enabled = false;
            }
        }
        #endregion

        #region

        /// <summary>Residentフォームとdispose時の処理を分けるための変数 </summary>
        public bool IsResident = false;

        #endregion

    }
}
