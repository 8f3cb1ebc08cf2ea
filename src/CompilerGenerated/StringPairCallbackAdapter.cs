namespace CompilerGenerated
{
    [System.Serializable]
    internal sealed class StringPairCallbackAdapter
    {
        protected SignalTarget target;

        public StringPairCallbackAdapter(SignalTarget from)
        {
            this.target = from;
        }

        public void Invoke(string key, string value)
        {
            this.target.Invoke();
        }

        public static System.Action<string, string> Adapt(SignalTarget from)
        {
            return new System.Action<string, string>(new StringPairCallbackAdapter(from).Invoke);
        }
    }
}
