// placeholder until: Year-end adjustment and its reports
namespace kyuyo
{
	public class NenmatsuForm2 : MyForm
	{
		public NenmatsuData[] PrintNenmatsuData { get { return new NenmatsuData[0]; } }
	}
}
