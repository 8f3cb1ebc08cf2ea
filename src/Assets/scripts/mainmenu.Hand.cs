public partial class mainmenu : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Steps the hand's alpha by 0.025 per call, toward 1 while handin is set and toward 0
    /// otherwise, so a full fade takes about 40 calls.
    /// </summary>
    public virtual void anihand()
    {
        if (this.handin)
        {
            if (!(this.handalpha >= 1))
                this.handalpha += 0.025f;
            this.hand.Hide(false);
            this.hand.SetColor(new UnityEngine.Color(1, 1, 1, this.handalpha));
        }
        else
        {
            if (!(this.handalpha <= 0))
                this.handalpha -= 0.025f;
            this.hand.SetColor(new UnityEngine.Color(1, 1, 1, this.handalpha));
            // Once fully faded out, handseq is reset to 0 and the hand is hidden.
            if (!(this.handalpha > 0))
            {
                this.handseq = 0;
                this.hand.Hide(true);
            }
        }
    }

    public virtual void Main()
    {
    }
}
