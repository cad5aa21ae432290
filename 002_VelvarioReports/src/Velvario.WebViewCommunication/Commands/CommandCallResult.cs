using Newtonsoft.Json.Linq;

namespace Velvario.WebViewCommunication.Commands
{
    /// <summary>
    /// The page's reply to a command call, carrying the call's Id and its result.
    /// </summary>
    public class CommandCallResult
    {
        public string Id { get; set; }

        public object Result { get; set; }

        public T GetResultAs<T>()
        {
            if (Result == null)
            {
                return default(T);
            }

            var token = Result as JToken ?? JToken.FromObject(Result);
            return token.ToObject<T>();
        }
    }
}
