namespace CompilerGenerated
{
    [System.Serializable]
    internal sealed class StringCallbackAdapter
    {
        protected SignalTarget target;

        public StringCallbackAdapter(SignalTarget from)
        {
            this.target = from;
        }

        public void Invoke(string name)
        {
            this.target.Invoke();
        }

        public static System.Action<string> Adapt(SignalTarget from)
        {
            return new System.Action<string>(new StringCallbackAdapter(from).Invoke);
        }
    }
}
