namespace CompilerGenerated
{
    [System.Serializable]
    internal sealed class PurchaseCallbackAdapter
    {
        protected SignalTarget target;

        public PurchaseCallbackAdapter(SignalTarget from)
        {
            this.target = from;
        }

        public void Invoke(GooglePurchase obj)
        {
            this.target.Invoke();
        }

        public static System.Action<GooglePurchase> Adapt(SignalTarget from)
        {
            return new System.Action<GooglePurchase>(new PurchaseCallbackAdapter(from).Invoke);
        }
    }
}
