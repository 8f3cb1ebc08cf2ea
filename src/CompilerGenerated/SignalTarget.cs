namespace CompilerGenerated
{
    // The no-argument callable that the callback adapters beside it wrap.
    [System.Serializable]
    internal delegate void SignalTarget();
}
