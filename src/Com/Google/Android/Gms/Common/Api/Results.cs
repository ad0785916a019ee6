/*
 * Declares a result that reports its Status, and a callback that receives one.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface ResultCallback<R> where R : Result
	{
		void onResult(R arg_Result_1);
	}

	public interface Result
	{
		Status getStatus();
	}


}
