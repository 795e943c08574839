/*
 * Platform call contract; TelcoPage gets it from DependencyService and passes each code.
 */
namespace ussdBoliviaXamarin
{
	public interface IPhoneCallAction
	{
		void CallNumber(string number);
	}
} 
