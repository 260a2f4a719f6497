/*
 * Contract exposing a read-only integer InPtr and a settable Used flag.
 */
namespace NorteZa.Base
{
    public interface INorteZaPtr
    {
        int InPtr
        {
            get;
        }

        bool Used
        {
            get;
            set;
        }
    }
}
