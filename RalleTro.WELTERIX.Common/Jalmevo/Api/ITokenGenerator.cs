namespace Jalmevo.Api
{
	/// <summary>Генератор токенов аутентификации</summary>
	public interface ITokenGenerator
	{
		/// <summary>Генерирует токен</summary>
		/// <returns>Токен</returns>
		string Generate();
	}
}
