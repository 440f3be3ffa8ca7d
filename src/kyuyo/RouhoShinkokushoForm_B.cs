// placeholder until: Yearly data and the management reports
namespace kyuyo
{
	class RouhoShinkokushoForm_B : MyForm
	{
	}
}
