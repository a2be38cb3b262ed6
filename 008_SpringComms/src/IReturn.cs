namespace Encrypt.CertExpire
{
	/// <summary>
	/// Marks a request with the type of the response that the server answers it with.
	/// </summary>
	public interface IReturn<T>
	{
	}
}
