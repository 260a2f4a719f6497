/*
 * Point style contract: an indexed list of point symbols that callers read, replace or append.
 */
using System;
using NorteZa.Base;

namespace NorteZa.Style
{
    public interface IPointStyle : IStyle
    {
        int SymbolCount
        {
            get;
        }

        IPointSymbol GetSymbol(int nSymbol);

        Boolean SetSymbol(int nSymbol, IPointSymbol Symbol);

        void AddSymbol(IPointSymbol Symbol);
    }
}
