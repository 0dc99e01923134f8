/*
 * Builds a receipt as an ordered list of print elements, each holding one item or, for table rows,
 * several text items. Iniciar must run before any Add method: it creates the ItemImpressaoCreator
 * from the settings' local print config, and every Add method uses that creator. Without it they
 * throw NullReferenceException. Each Add call appends exactly one element, so element order
 * matches call order. Text items get their font from the creator when they are created.
 */
using Consumer.Impressao.Itens;
using Consumer.ServiceAbstractions.Services;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Consumer.Impressao
{
    public class CupomBaseV2 : ICupom
    {
        /// <summary>
        /// Not read by any member of this class.
        /// </summary>
        protected IServiceFactory factory;

        public string Titulo { get; set; }
        public CupomSettings Settings { get; private set; }
        public ItemImpressaoCreator ImpressaoCreator { get; private set; }
        /// <summary>
        /// Starts empty and is only appended to; GerenciadorConteudo.Executar reads it in this
        /// order.
        /// </summary>
        public List<ElementoImpressao> Elementos { get; private set; } = new List<ElementoImpressao>();

        #region Constructors

        public CupomBaseV2(IServiceFactory factory, CupomSettings settings)
        {
            this.factory = factory;
            this.Settings = settings;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces the creator on every call, and elements already added are kept.
        /// </summary>
        public void Iniciar()
        {
            ImpressaoCreator = new ItemImpressaoCreator(Settings.ImpressaoLocal);
        }

        public void AddItem(string texto)
        {
            var item = ImpressaoCreator.CriarTexto(texto);
            var elemento = ImpressaoCreator.CriarElemento(item);
            Elementos.Add(elemento);
        }

        public void AddItem(string texto, StringAlignment alinhamento)
        {
            var item = ImpressaoCreator.CriarTexto(texto, alinhamento);
            var elemento = ImpressaoCreator.CriarElemento(item);
            Elementos.Add(elemento);
        }

        public void AddItem(string texto, StringAlignment alinhamento, EstilosFonte estilo)
        {
            var item = ImpressaoCreator.CriarTexto(texto, alinhamento, estilo);
            var elemento = ImpressaoCreator.CriarElemento(item);
            Elementos.Add(elemento);
        }

        public void AddItem(string texto, EstilosFonte estilo)
        {
            var item = ImpressaoCreator.CriarTexto(texto, estilo);
            var elemento = ImpressaoCreator.CriarElemento(item);
            Elementos.Add(elemento);
        }

        /// <summary>
        /// The column check runs before anything is built, so an oversized row adds nothing. With
        /// MaxColunasTabela 3, four texts throw RuleValidationException, while three texts add one
        /// element with three normal-font items. An empty array adds an element with no items.
        /// </summary>
        public void AddItems(string[] textos)
        {
            if (textos.Length > Settings.MaxColunasTabela)
                throw new CommonObjects.RuleValidationException("Quantidade de colunas excede a configuração.");

            var elemento = ImpressaoCreator.CriarElemento();

            foreach (var texto in textos)
            {
                IItemImpressao item = ImpressaoCreator.CriarTexto(texto);
                elemento.Itens.Add(item);
            }

            Elementos.Add(elemento);
        }

        /// <summary>
        /// Wraps any item alone in its own element. GerenciadorConteudo forwards only texts, QR
        /// codes, images, dotted lines and logos.
        /// </summary>
        public void AddItem(IItemImpressao item)
        {
            var elemento = ImpressaoCreator.CriarElemento(item);
            Elementos.Add(elemento);
        }

        /// <summary>
        /// Same column limit as the string overload. The given items are added as they are, keeping
        /// any font already set on them.
        /// </summary>
        public void AddItems(IList<TextoImpressao> itens)
        {
            if (itens.Count() > Settings.MaxColunasTabela)
                throw new CommonObjects.RuleValidationException("Quantidade de colunas excede a configuração.");

            var elemento = ImpressaoCreator.CriarElemento(itens);
            Elementos.Add(elemento);
        }

        public void AddLinhaPontilhada()
        {
            var item = ImpressaoCreator.CriarLinha();
            var elemento = ImpressaoCreator.CriarElemento(item);
            Elementos.Add(elemento);
        }

        public void AddLogo()
        {
            var item = ImpressaoCreator.CriarLogo();
            var elemento = ImpressaoCreator.CriarElemento(item);
            Elementos.Add(elemento);
        }

        public void AddImagem(Image img)
        {
            var item = ImpressaoCreator.CriarImagem(img);
            var elemento = ImpressaoCreator.CriarElemento(item);
            Elementos.Add(elemento);
        }

        public void AddQrCode(string texto)
        {
            var item = ImpressaoCreator.CriarTextoQrCode(texto);
            var elemento = ImpressaoCreator.CriarElemento(item);
            Elementos.Add(elemento);
        }
        #endregion
    }
}
