/*
 * Lets a parameterless Action be passed where an Action<GooglePurchase> callback is expected,
 * dropping the purchase argument.
 */
namespace CompilerGenerated
{
    [System.Serializable]
    internal sealed class PurchaseCallbackAdapter
    {
        protected System.Action target;

        public PurchaseCallbackAdapter(System.Action from)
        {
            this.target = from;
        }

        /// <summary>
        /// The purchase object is ignored, and only the wrapped action runs.
        /// </summary>
        public void Invoke(GooglePurchase obj)
        {
            this.target.Invoke();
        }

        public static System.Action<GooglePurchase> Adapt(System.Action from)
        {
            return new System.Action<GooglePurchase>(new PurchaseCallbackAdapter(from).Invoke);
        }
    }
}
