/*
 * One print row holding one item or several text columns.
 */
using System.Collections.Generic;

namespace Consumer.Impressao
{
    public class ElementoImpressao
    {
        public List<IItemImpressao> Itens { get; set; } = new List<IItemImpressao>();
    }
}
