/*
 * Plain enum with one member, PAY_PARAM_LIST, implicitly equal to 0.
 */
namespace TALNEVEX
{
	public enum PayParamType
	{
		PAY_PARAM_LIST
	}
}
