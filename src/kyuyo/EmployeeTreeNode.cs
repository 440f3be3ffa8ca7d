/*
 * A node of the employee tree: its kind (company, department, employee or the retired root), the
 * department's or employee's serial number and, for an employee, the EmployeeData.
 */
namespace kyuyo
{
	public class EmployeeTreeNode : System.Windows.Forms.TreeNode
	{
		public EmployeeNodeType Type;
		public long Sno;
		public EmployeeData EmployeeData;

		/// <summary>
		/// TreeNode.Clone が引数なしで作るために必要です。
		/// </summary>
		public EmployeeTreeNode() { }

		public EmployeeTreeNode(string text, long sno, EmployeeNodeType type) : base(text)
		{
			Sno = sno;
			Type = type;
		}

		/// <summary>
		/// 子ノードも含めて複製します。種類・Sno・社員データも引き継ぎます。
		/// </summary>
		public override object Clone()
		{
			EmployeeTreeNode node = (EmployeeTreeNode)base.Clone();
			node.Type = Type;
			node.Sno = Sno;
			node.EmployeeData = EmployeeData;
			return node;
		}
	}
}
