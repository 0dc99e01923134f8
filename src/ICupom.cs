/*
 * Contract for a receipt with a title, settings, ordered print elements and an Iniciar step.
 */
using System.Collections.Generic;

namespace Consumer.Impressao
{
    public interface ICupom
    {
        string Titulo { get; set; }
        CupomSettings Settings { get; }
        List<ElementoImpressao> Elementos { get; }
        void Iniciar();
    }
}
