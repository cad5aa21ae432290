namespace Velvario.WebViewCommunication.Commands
{
    /// <summary>
    /// A named call with positional arguments; the Id pairs a reply with its call.
    /// </summary>
    public class CommandCall
    {
        public string Name { get; set; }

        public string Id { get; set; }

        public object[] Args { get; set; }
    }
}
