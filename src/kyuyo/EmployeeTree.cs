/*
 * A Windows Forms user control that shows the company's departments and employees as a tree, with
 * search, drag-and-drop reassignment and custom drawing of employee nodes. BuildByEmployeeList
 * rebuilds everything: a company root taken from App.Company.departments[0], nested departments
 * found recursively, and a separate root for retired employees. AddEmployeeNode also records each
 * employee node in employeeNodes, which Search scans in a loop starting at searchStart. A drop
 * saves the change, either through DepartmentData.Save plus a full rebuild, or through a direct
 * SQL update. Selection changes go to the single handler set by SetTreeViewAfterSelect, except
 * while SelectByEmpsno clears FireAfterSelect. CustomItem2 pairs a display string with a value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// ToolboxItem(false) keeps the control out of the designer toolbox; it is still placed on
    /// forms from code.
    /// </summary>
    [ToolboxItem(false)]
    public class EmployeeTree : UserControl
    {
        private System.Windows.Forms.ImageList imageList1;
        private TreeView treeEmployee;
        private GroupBox groupBox2;
        private RadioButton rbSearchByCode;
        private RadioButton rbSearchByName;
        private Button btnSearch;
        private KyuyoTextbox txtSearch;
        private ToolTip toolTip1;
        /// <summary>
        /// The single external AfterSelect callback. SetTreeViewAfterSelect replaces it rather than
        /// combining handlers.
        /// </summary>
        private TreeViewEventHandler _handler;
        /// <summary>
        /// Background brush for a selected employee node, built from a setting in the constructor
        /// and released in Dispose.
        /// </summary>
        private SolidBrush selectedNodeBackBrush;

        /// <summary>
        /// The list last passed to BuildByEmployeeList, kept so a department drop can rebuild the
        /// tree from the same data.
        /// </summary>
        private EmployeeData[] EmpList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                selectedNodeBackBrush.Dispose();
            }
            base.Dispose(disposing        );
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeTree));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.treeEmployee = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbSearchByCode = new System.Windows.Forms.RadioButton();
            this.rbSearchByName = new System.Windows.Forms.RadioButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new kyuyo.KyuyoTextbox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "kfm_home.bmp");
            this.imageList1.Images.SetKeyName(1, "kfm_dept.bmp");
            this.imageList1.Images.SetKeyName(2, "kfm_user.bmp");
            // 
            // treeEmployee
            // 
            this.treeEmployee.BackColor = System.Drawing.SystemColors.Window;
            this.treeEmployee.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeEmployee.ForeColor = System.Drawing.SystemColors.WindowText;
            this.treeEmployee.FullRowSelect = true;
            this.treeEmployee.HideSelection = false;
            this.treeEmployee.ImageIndex = 0;
            this.treeEmployee.ImageList = this.imageList1;
            this.treeEmployee.Location = new System.Drawing.Point(12, 78);
            this.treeEmployee.Name = "treeEmployee";
            this.treeEmployee.SelectedImageIndex = 0;
            this.treeEmployee.Size = new System.Drawing.Size(238, 408);
            this.treeEmployee.TabIndex = 3;
            this.treeEmployee.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeEmployee_DrawNode);
            this.treeEmployee.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeEmployee_AfterSelect);
            this.treeEmployee.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeEmployee_BeforeSelect);
            this.treeEmployee.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeEmployee.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
            this.treeEmployee.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            //
            //groupBox2
            //
            this.groupBox2.Controls.Add(this.rbSearchByCode);
            this.groupBox2.Controls.Add(this.rbSearchByName);
            this.groupBox2.Controls.Add(this.btnSearch);
            this.groupBox2.Controls.Add(this.txtSearch);
            this.groupBox2.Location = new System.Drawing.Point(12, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(238, 59);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "検索(Ctrl+F)"; 
            // 
            // rbSearchByCode
            // 
            this.rbSearchByCode.AutoSize = true;
            this.rbSearchByCode.Location = new System.Drawing.Point(75, 37);
            this.rbSearchByCode.Name = "rbSearchByCode";
            this.rbSearchByCode.Size = new System.Drawing.Size(90, 16);
            this.rbSearchByCode.TabIndex = 13;
            this.rbSearchByCode.Text = "社員コード(&C)";
            this.toolTip1.SetToolTip(this.rbSearchByCode, "社員を社員コードで検索します。");
            this.rbSearchByCode.UseVisualStyleBackColor = true;
            this.rbSearchByCode.CheckedChanged += new System.EventHandler(this.rbSearchByName_CheckedChanged);
            // 
            // rbSearchByName
            // 
            this.rbSearchByName.AutoSize = true;
            this.rbSearchByName.Checked = true;
            this.rbSearchByName.Location = new System.Drawing.Point(6, 37);
            this.rbSearchByName.Name = "rbSearchByName";
            this.rbSearchByName.Size = new System.Drawing.Size(63, 16);
            this.rbSearchByName.TabIndex = 12;
            this.rbSearchByName.TabStop = true;
            this.rbSearchByName.Text = "名前(&N)";
            this.toolTip1.SetToolTip(this.rbSearchByName, "社員を名前で検索します。");
            this.rbSearchByName.UseVisualStyleBackColor = true;
            this.rbSearchByName.CheckedChanged += new System.EventHandler(this.rbSearchByName_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(188, 14);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(42, 22);
            this.btnSearch.TabIndex = 11;
            this.btnSearch.Text = "検索";
            this.toolTip1.SetToolTip(this.btnSearch, "検索を実行します。");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Description = null;
            this.txtSearch.FormatMoney = false;
            this.txtSearch.Location = new System.Drawing.Point(6, 16);
            this.txtSearch.MaxValue = 9223372036854775807;
            this.txtSearch.MinValue = -9223372036854775808;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.ShowZero = false;
            this.txtSearch.Size = new System.Drawing.Size(178, 19);
            this.txtSearch.TabIndex = 10;
            this.txtSearch.Type = kyuyo.KyuyoTextboxType.Any;
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            // 
            // EmployeeTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeEmployee);
            this.Controls.Add(this.groupBox2);
            this.Name = "EmployeeTree";
            this.Size = new System.Drawing.Size(263, 496);
            this.Load += new System.EventHandler(this.EmployeeTree_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Employee nodes in the order they were added: depth-first through departments, then
        /// retired employees. This is the index space Search walks, and it is cleared on every
        /// rebuild.
        /// </summary>
        private System.Collections.ArrayList employeeNodes = new System.Collections.ArrayList();
        private System.ComponentModel.IContainer components = null;
        public TreeView TreeView
        {
            get { return this.treeEmployee; }
        }

        /// <summary>
        /// Index just after the last search hit, so repeated searches step through matches. It is
        /// not reset on rebuild; Search wraps it to 0 when it is out of range.
        /// </summary>
        int searchStart = 0;
        public EmployeeTree()
        {
            InitializeComponent();
            txtSearch.OnKeyEnterDown = txtSearch_KeyDown;
            // Starts true so that user selections reach the handler.
            FireAfterSelect = true;
            selectedNodeBackBrush = new SolidBrush(Properties.Settings.Default.TreeNodeBackColor);
        }

        public void SetTreeViewAfterSelect(TreeViewEventHandler handler)
        {
            this._handler = handler;

        }

        private void EmployeeTree_Load(object sender, EventArgs e)
        {
            this.TabStop = false;
            // Selects the node under the pointer on mouse-up with any button, so a right click
            // also moves the selection before a context menu acts on it.
            this.TreeView.MouseUp += this.TreeView_MouseUp;

            // Restores the saved search mode (0 means name, anything else means code). Checking
            // the button raises CheckedChanged, which writes the same value back.
            if (Properties.Settings.Default.EmployeeTreeSearchKey == 0)
            {
                this.rbSearchByName.Checked = true;
            }
            else
            {
                this.rbSearchByCode.Checked = true;
            }

            MyForm.InitToolTip(toolTip1);
        }

        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged TreeNode itself is the drag data, which is what treeView_DragDrop looks
            // for by type.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void treeView_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag is accepted as a move here; filtering happens only on drop.
            e.Effect = DragDropEffects.Move;
        }

        private void treeView_DragDrop(object sender, DragEventArgs e)
        {

            if (e.Data.GetDataPresent(typeof(EmployeeTreeNode)))
            {
                //ドロップされたデータ
                EmployeeTreeNode movedNode = (EmployeeTreeNode)e.Data.GetData(typeof(EmployeeTreeNode));

                //マウスカーソルのあるTreeNodeを取得
                Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                // Drop coordinates are in screen space and must be converted to client space
                // before GetNodeAt.
                EmployeeTreeNode destinationNode = (EmployeeTreeNode)((TreeView)sender).GetNodeAt(pt);

                //移動先が、移動するノードの子ノードでないことを確認する
                //親ノードの中に入ることはできない
                if (IsDescendant(destinationNode, movedNode))
                {
                    // Only the destination's ancestors are checked. A department dropped inside
                    // its own subtree would otherwise become its own ancestor.
                    return;
                }

                // 移動できるのは社名ノードと部署ノードのみ
                if (destinationNode.Type != EmployeeNodeType.COMPANY && destinationNode.Type != EmployeeNodeType.DEPARTMENT)
                {
                    // Employee and retired-root nodes are not valid targets, so nothing can be
                    // dragged into the 退職者 list.
                    return;
                }

                // The company node stores parent number 0 rather than its own Sno. Any other
                // department stores its Sno, e.g. a drop onto department 12 gives parsno = 12.
                long parsno;
                if (destinationNode.Type == EmployeeNodeType.COMPANY)
                    parsno = 0;
                else
                    parsno = destinationNode.Sno;

                EmployeeTreeNode newNode;
                if (movedNode.Type == EmployeeNodeType.DEPARTMENT)
                {
                    // The clone is attached before the original is removed; movedNode.Sno is still
                    // read afterwards to find the record.
                    newNode = (EmployeeTreeNode)movedNode.Clone();
                    destinationNode.Nodes.Add(newNode);
                    destinationNode.Expand();
                    movedNode.Remove();

                    // The full rebuild reflects the saved parent and discards the clone that was
                    // just added. If no record matches, only the moved node stays in the tree.
                    foreach (DepartmentData d in App.Company.departments)
                    {
                        if (d.dep_sno == movedNode.Sno)
                        {
                            d.dep_parentsno = parsno;
                            d.Save();
                            this.BuildByEmployeeList(EmpList);
                            return;
                        }
                    }
                }
                else if (movedNode.Type == EmployeeNodeType.EMPLOYEE)
                {
                    // Retired employees cannot move; the employment status must be changed first.
                    if (!movedNode.EmployeeData.IsZaishoku())
                    {
                        MessageBox.Show("退職者は移動できません。\nまず在職区分を変更してください。",
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // This clone is appended with Nodes.Add, not AddEmployeeNode. It is therefore
                    // not sorted by code and not added to employeeNodes until the next
                    // BuildByEmployeeList.
                    newNode = (EmployeeTreeNode)movedNode.Clone();
                    destinationNode.Nodes.Add(newNode);
                    destinationNode.Expand();
                    movedNode.Remove();

                    // Only the database row changes here; this code does not touch the in-memory
                    // EmployeeData.deptsno.
                    App.DB.Execute("update tb_employee set emp_deptsno=? where emp_sno=?", parsno, movedNode.Sno);
                }
            }
        }
        /// <summary>
        /// Walks upward from node's parent, so node itself never counts as its own descendant.
        /// </summary>
        private bool IsDescendant(TreeNode node, TreeNode ancestor)
        {
            for (TreeNode p = node.Parent; p != null; p = p.Parent)
                if (p == ancestor) return true;
            return false;
        }
        private void TreeView_MouseUp(object sender, MouseEventArgs e)
        {
            TreeViewHitTestInfo hit = this.treeEmployee.HitTest(e.Location);
            if (hit.Node != null)
            {
                this.treeEmployee.SelectedNode = hit.Node;
            }
        }
        public void BuildByEmployeeList(EmployeeData[] empList)
        {
            this.EmpList = empList;

            try
            {
                // BeginUpdate in the try and EndUpdate in the finally keep redrawing suspended
                // during the rebuild and always resume it, even when building throws.
                this.treeEmployee.BeginUpdate();
                this.treeEmployee.Nodes.Clear();
                this.employeeNodes.Clear();

                // departments[0] is taken to be the company record and must exist.
                AddDepartmentNode(null, true, (DepartmentData)App.Company.departments[0], empList);

                // 退職者ルート

                EmployeeTreeNode rootNode = new EmployeeTreeNode("退職者", -1, EmployeeNodeType.QUIT);
                rootNode.ImageIndex = 1;
                rootNode.SelectedImageIndex = 1;
                this.treeEmployee.Nodes.Add(rootNode);

                foreach (EmployeeData ed in empList)
                {
                    if (ed.IsQuit())
                    {
                        AddEmployeeNode(rootNode, ed.sno, ed.FullName, ed);
                    }
                }
                rootNode.Expand();
            }
            finally
            {
                this.treeEmployee.EndUpdate();
            }
        }
        /// <summary>
        /// Creates the node, recurses into every department whose dep_parentsno equals dd.dep_sno,
        /// then adds active employees. Each call scans all departments and all employees.
        /// </summary>
        TreeNode AddDepartmentNode(TreeNode parent, bool isCompanyNode, DepartmentData dd, EmployeeData[] empList)
        {
            TreeNode dnode;

            if (isCompanyNode)
            {
                dnode = new EmployeeTreeNode(App.Company.cmp_name, ((DepartmentData)App.Company.departments[0]).dep_sno, EmployeeNodeType.COMPANY);
                dnode.ImageIndex = 0;
                dnode.SelectedImageIndex = 0;
                this.treeEmployee.Nodes.Add(dnode);
            }
            else
            {
                dnode = new EmployeeTreeNode(dd.dep_name, dd.dep_sno, EmployeeNodeType.DEPARTMENT);
                dnode.ImageIndex = 1;
                dnode.SelectedImageIndex = 1;
                parent.Nodes.Add(dnode);
            }
            // 部署
            foreach (DepartmentData tmp in App.Company.departments)
            {
                // Excluding dep_sno 0 stops a department numbered 0 whose parent is also 0 from
                // matching itself and recursing without end.
                if (tmp.dep_parentsno == dd.dep_sno && tmp.dep_sno != 0)
                {
                    AddDepartmentNode(dnode, false, tmp, empList);
                }
            }
            // 社員
            foreach (EmployeeData ed in empList)
            {
                // Employees are added after subdepartments. Department nodes are not EMPLOYEE
                // type, so the insertion search passes over them and employees end up below them.
                if (ed.deptsno == dd.dep_sno)
                {
                    if (!ed.IsQuit())
                    {
                        AddEmployeeNode(dnode, ed.sno, ed.FullName, ed);
                    }
                }
            }
            dnode.Expand();
            return dnode;
        }

        /// <summary>
        /// The text is "[code] name", and Tag holds emp_sno boxed as a long, which
        /// SelectByEmpsno_Sub unboxes. The node goes before the first QUIT node or the first
        /// employee with a greater code. For example, with siblings "001" and "003", adding "002"
        /// inserts at index 1; an equal code goes after. Codes are trimmed for display but compared
        /// untrimmed.
        /// </summary>
        public EmployeeTreeNode AddEmployeeNode(TreeNode parent, long emp_sno, string name, EmployeeData empData)
        {
            EmployeeTreeNode node = new EmployeeTreeNode("[" + empData.code.Trim() + "] " + name, emp_sno, EmployeeNodeType.EMPLOYEE);
            node.Tag = emp_sno;
            node.ImageIndex = 2;
            node.SelectedImageIndex = 2;
            node.ToolTipText = emp_sno.ToString();

            node.EmployeeData = empData;

            int i = -1;
            for (int j=0; j<parent.Nodes.Count; j++)
            {
                EmployeeTreeNode tmp = (EmployeeTreeNode)parent.Nodes[j];
                if (tmp.Type == EmployeeNodeType.QUIT || (tmp.Type == EmployeeNodeType.EMPLOYEE && string.Compare(tmp.EmployeeData.code, empData.code) > 0))
                {
                    i = j;
                    break;
                }
            }

            if (i == -1)
            {
                parent.Nodes.Add(node);
            }
            else
            {
                parent.Nodes.Insert(i, node);
            }

            // 検索のためノードを記憶しておく
            employeeNodes.Add(node);

            return node;
        }

        /// <summary>
        /// 社員SNOをもとに社員ノードを検索し、選択状態にする。なければ何もしない
        /// </summary>
        /// <param name="emp_sno"></param>
        /// <returns>社員が見つかればture</returns>
        public bool SelectByEmpsno(long emp_sno)
        {
            // The previous flag is saved and restored in finally, so programmatic selection does
            // not call the handler and nested calls or exceptions leave the flag intact.
            bool wasFiring = FireAfterSelect;
            try
            {
                FireAfterSelect = false;
                foreach (EmployeeTreeNode node in treeEmployee.Nodes)
                {
                    if (SelectByEmpsno_Sub(emp_sno, node))
                    {
                        return true;
                    }
                }
                return false;
            }
            finally
            {
                FireAfterSelect = wasFiring;
            }
        }
        /// <summary>
        /// Depth-first search; the first matching employee node is selected and the search stops.
        /// </summary>
        private bool SelectByEmpsno_Sub(long emp_sno, EmployeeTreeNode node)
        {
            if (node.Type == EmployeeNodeType.EMPLOYEE
                && (long)node.Tag == emp_sno)
            {
                treeEmployee.SelectedNode = node;
                return true;
            }
            else
            {
                foreach (EmployeeTreeNode n2 in node.Nodes)
                {
                    if (SelectByEmpsno_Sub(emp_sno, n2))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private void treeEmployee_AfterSelect(object sender, TreeViewEventArgs e)
        {
            object o = e.Node.Tag;
            // The handler runs only when the flag allows it.
            if (this._handler != null && this.FireAfterSelect)
            {
                this._handler.Invoke(sender, e);
            }
        }

        private void treeEmployee_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (treeEmployee.SelectedNode != null)
            {
                
            }
        }

        #region 検索

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Cyclic scan over employeeNodes starting at searchStart. With 5 nodes and searchStart 3,
        /// the indices visited are 3, 4, 0, 1, 2. Name mode is a substring match on the node text,
        /// which includes "[code] ". Code mode requires the trimmed code to equal the key exactly.
        /// </summary>
        void Search()
        {
            string key = this.txtSearch.Text.Trim();
            if (key == "") return;
            if (this.employeeNodes.Count == 0) return;

            // An out-of-range start, such as one left after a hit on the last node or after a
            // smaller rebuild, wraps to 0, giving endi = Count - 1.
            int i = (this.searchStart >= this.employeeNodes.Count) ? 0 : this.searchStart;
            int endi = (i == 0) ? (this.employeeNodes.Count - 1) : (i - 1);

            while(true)
            {
                EmployeeTreeNode node = (EmployeeTreeNode)this.employeeNodes[i];
                if (node.Type == EmployeeNodeType.EMPLOYEE)
                {
                    bool matched = false;
                    if (rbSearchByName.Checked)
                    {
                        matched = (node.Text.IndexOf(key) >= 0);
                    }
                    else
                    {
                        matched = (node.EmployeeData.code.Trim() == key);
                    }

                    if (matched)
                    {
                        treeEmployee.SelectedNode = node;
                        // A hit at the last index leaves searchStart equal to Count, which the
                        // next search wraps to 0.
                        this.searchStart = i + 1;
                        return;
                    }
                }
                // The check comes before the increment so that endi itself is examined.
                if (i == endi) break;
                if (++i >= this.employeeNodes.Count)
                    i = 0;
            }

            // Reached only after a full cycle with no match; searchStart is left unchanged.
            Util.MsgBox("指定された文字列は見つかりませんでした。");
        }
        public void FocusSearchTextBox(bool isSearchByCode)
        {
            (isSearchByCode ? this.rbSearchByCode : this.rbSearchByName).Checked = true;
            // Checking the radio button also saves the mode through CheckedChanged.
            this.txtSearch.Focus();
        }
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled keeps Enter from being processed further after it runs
                // the search.
                e.Handled = true;
                this.Search();
            }
        }

        #endregion

        /// <summary>
        /// このコントロールのTreeViewオブジェクトにノードを選択させる。
        /// </summary>
        /// <param name="node"></param>
        public void SetSelectedNode(TreeNode node)
        {
            treeEmployee.SelectedNode = node;
        }
        /// <summary>
        /// 現在選択されているノードを返す
        /// </summary>
        /// <returns></returns>
        public EmployeeTreeNode GetSelectedNode()
        {
            return (EmployeeTreeNode)this.treeEmployee.SelectedNode;
        }

        /// <summary>
        /// Controls whether treeEmployee_AfterSelect forwards to _handler.
        /// </summary>
        private bool FireAfterSelect { get; set; }

        /// <summary>
        /// Both radio buttons share this handler, so one switch raises it twice. Each call writes
        /// the mode of whichever button is checked.
        /// </summary>
        private void rbSearchByName_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbSearchByName.Checked)
            {
                Properties.Settings.Default.EmployeeTreeSearchKey = 0;
            }
            else if (this.rbSearchByCode.Checked)
            {
                Properties.Settings.Default.EmployeeTreeSearchKey = 1;
            }
        }

        /// <summary>
        /// Only employee nodes are painted here; all other nodes use default drawing.
        /// </summary>
        private void treeEmployee_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            EmployeeTreeNode node = (EmployeeTreeNode)e.Node;
            if (node.Type == EmployeeNodeType.EMPLOYEE)
            {
                // Selected employees get the settings brush and white text; others get white and
                // black. The system highlight colours are not used for employee nodes.
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    // 選択中の背景
                    e.Graphics.FillRectangle(selectedNodeBackBrush, e.Node.Bounds);
                    Font fo = e.Node.NodeFont;
                    // NodeFont is null unless set per node, so the tree's font is the fallback.
                    if (fo == null) fo = ((TreeView)sender).Font;
                    // Rectangle.Inflate widens the text box by 2 pixels on each side.
                    e.Graphics.DrawString(e.Node.Text, fo, Brushes.White,
                        Rectangle.Inflate(e.Bounds, 2, 0));
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Node.Bounds);
                    Font fo = e.Node.NodeFont;
                    if (fo == null) fo = ((TreeView)sender).Font;
                    e.Graphics.DrawString(e.Node.Text, fo, Brushes.Black,
                        Rectangle.Inflate(e.Bounds, 2, 0));
                }
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        private void txtSearch_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry lets a new key replace the previous search text.
            this.txtSearch.SelectAll();
        }
    }

    /// <summary>
    /// Pairs display text with a value. ToString returns Text, so list controls show the text. The
    /// type parameter named Type hides System.Type inside the class.
    /// </summary>
    public class CustomItem2<Type>
    {
        public string Text;
        public Type obj;

        public CustomItem2(string text, Type o)
        {
            this.Text = text;
            this.obj = o;
        }

        public override string ToString()
        {
            return Text;
        }
    }


}
