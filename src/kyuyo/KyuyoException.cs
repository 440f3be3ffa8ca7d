/*
 * Exception types whose Message getters build their text from fields stored by the constructors.
 */
using System;

namespace kyuyo
{
    //例外処理を拾って何事も無かったかのように処理を継続するために、これは投げとばす
	public class ImmediateExitException : Exception
	{
		public ImmediateExitException()
		{
		}
	}
	public class AssertFailedException : Exception
	{
		private string _msg;

		private AssertFailedException(string msg)
		{
			_msg = msg;
		}

		public override string Message
		{ 
			get
			{ 
				return "アサート失敗：\n" + _msg; 
			}
		}
	}
	public class KyuyoInvalidValueException : Exception
	{
		string msg;
		object value;

		public  KyuyoInvalidValueException(string _msg, object _value)
		{
			msg = _msg;
			value = _value;
		}

		public  override string Message
		{ 
			get
			{ 
				// With name "rate" and value 5, the message ends with rate = [5].
				return string.Format( "不正な値 {0} = [{1}]", msg, value.ToString() );
			}
		}
	}
}
