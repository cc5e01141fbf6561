/*
 * Contract reading a typed setting by key, where defaultValue itself defaults to default(T).
 */
namespace RalleTro.WELTERIX.Common.Interfaces
{
	public interface ICommonApplicationSettingsProvider
	{
		T GetSettingByKey<T>(string settingKey, T defaultValue = default(T));
	}
}
