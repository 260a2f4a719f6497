/*
 * Abstract base implementing INorteZaPtr: subclasses assign protected m_InPtr, exposed read-only
 * as InPtr, while Used starts false and is freely settable.
 */
namespace NorteZa.Base
{
    public abstract class NorteZaPtrClass : INorteZaPtr
    {
        protected int m_InPtr;
        public int InPtr
        {
            get { return m_InPtr; }
        }

        protected bool m_Used = false;
        public bool Used
        {
            set { m_Used = value; }
            get { return m_Used; }
        }
        protected NorteZaPtrClass()
        {
        }
    }
}
