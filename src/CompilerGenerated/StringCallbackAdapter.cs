/*
 * Wraps a parameterless Action as an Action<string> so it can serve as a string callback, with
 * Adapt building the wrapper.
 */
namespace CompilerGenerated
{
    [System.Serializable]
    internal sealed class StringCallbackAdapter
    {
        protected System.Action target;

        public StringCallbackAdapter(System.Action from)
        {
            this.target = from;
        }

        /// <summary>
        /// The name argument is discarded.
        /// </summary>
        public void Invoke(string name)
        {
            this.target.Invoke();
        }

        public static System.Action<string> Adapt(System.Action from)
        {
            return new System.Action<string>(new StringCallbackAdapter(from).Invoke);
        }
    }
}
