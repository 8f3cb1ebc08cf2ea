/*
 * Wraps a parameterless Action as an Action<string, string>, so the key and value passed by the
 * caller are discarded and only the wrapped action runs.
 */
namespace CompilerGenerated
{
    [System.Serializable]
    internal sealed class StringPairCallbackAdapter
    {
        protected System.Action target;

        public StringPairCallbackAdapter(System.Action from)
        {
            this.target = from;
        }

        public void Invoke(string key, string value)
        {
            this.target.Invoke();
        }

        public static System.Action<string, string> Adapt(System.Action from)
        {
            return new System.Action<string, string>(new StringPairCallbackAdapter(from).Invoke);
        }
    }
}
