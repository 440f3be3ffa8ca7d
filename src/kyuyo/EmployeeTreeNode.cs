// placeholder until: Input controls and resources that the screens use
namespace kyuyo
{
	public class EmployeeTreeNode : System.Windows.Forms.TreeNode
	{
		public EmployeeNodeType Type;
		public long Sno;
		public EmployeeData EmployeeData;
		public EmployeeTreeNode(string text, long sno, EmployeeNodeType type) { }
	}
}
