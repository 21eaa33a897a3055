/*
 * Holds the blank items of one Reporter. Each BlankItem adds itself here in its constructor and
 * reaches the report through this list's Reporter property.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Reporter
{
    /// <summary>
    /// Коллекция бланков отчета
    /// </summary>
    [ComVisible(false)]
    internal class BlankList : List<BlankItem>
    {
        /// <summary>
        /// Родительский объект - отчет
        /// </summary>
        private readonly Reporter _reporter;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="rpt">Родительский отчет</param>
        public BlankList(Reporter rpt)
            : base()
        {
            // Stored once in a readonly field, so the owning report never changes.
            this._reporter = rpt;
        }

        /// <summary>
        /// Родительский объект - отчет
        /// </summary>
        public Reporter Reporter { get { return _reporter; } }
    }
}
