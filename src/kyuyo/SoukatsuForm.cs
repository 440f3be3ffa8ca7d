// placeholder until: Year-end adjustment and its reports
namespace kyuyo
{
	class SoukatsuForm : MyForm
	{
	}
}
