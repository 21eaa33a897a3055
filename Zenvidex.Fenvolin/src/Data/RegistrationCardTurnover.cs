/*
 * Holds one day's turnover for a registration card: quantities received and issued with their
 * sums, plus opening and closing balances, also as quantity and sum. Each value is a
 * field-property object created in the constructor with this row as owner and exposed through a
 * read-only getter. Attributes give each getter its field name, caption and description keys.
 * RegCardID and Date are both key properties and required, so the pair identifies a row, and
 * RegistrationCardTurnovers refreshes rows by exactly those two values.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [Caption("Fenvolin_RegistrationCards_RegistrationCardTurnover")]
    [ComVisible(false)]
    public sealed class RegistrationCardTurnover : DataObject, IRegistrationCardTurnover
    {
        /// <summary>
        /// All ten backing fields are readonly and assigned only here, so each new field needs its
        /// own line in this constructor.
        /// </summary>
        public RegistrationCardTurnover()
        {
            this._regCardId = new IntFieldProperty(this);
            this._date = new DateFieldProperty(this);
            this._receipt = new FloatFieldProperty(this);
            this._receiptSum = new FloatFieldProperty(this);
            this._output = new FloatFieldProperty(this);
            this._outputSum = new FloatFieldProperty(this);
            this._openingBalance = new FloatFieldProperty(this);
            this._openingBalanceSum = new FloatFieldProperty(this);
            this._closingBalance = new FloatFieldProperty(this);
            this._closingBalanceSum = new FloatFieldProperty(this);
        }

        /// <summary>
        /// RegCardID is an IntFieldProperty here, whereas the movement row holds the card as an
        /// IdFieldProperty. The list binds it with a LongInt parameter for selection and an
        /// Identifier parameter for refresh.
        /// </summary>
        [Caption("Fenvolin_RegistrationCardTurnovers_RegistrationCardIdentifier")]
        [FieldName("RegCardID")]
        [Description("Fenvolin_RegistrationCardTurnovers_RegistrationCardIdentifierDescription")]
        [IsKeyProperty]
        [IsRequired]
        public IntFieldProperty RegCardID => this._regCardId;

        [Description("Fenvolin_RegistrationCardTurnovers_DateDescription")]
        [Caption("Fenvolin_Date")]
        [IsKeyProperty]
        [IsRequired]
        [FieldName("Date")]
        public DateFieldProperty Date => this._date;

        [Caption("Fenvolin_RegistrationCardTurnovers_Receipt")]
        [Description("Fenvolin_RegistrationCardTurnovers_ReceiptDescription")]
        [FieldName("Receipt")]
        public FloatFieldProperty Receipt => this._receipt;

        /// <summary>
        /// Sum fields use a lower-case suffix in their field names (Receipt_sum) but Receipt_Sum as
        /// the property name. RegistrationCardTurnovers looks definitions up by the lower-case
        /// form, so the two spellings must be kept in step.
        /// </summary>
        [FieldName("Receipt_sum")]
        [Caption("Fenvolin_RegistrationCardTurnovers_ReceiptSum")]
        [Description("Fenvolin_RegistrationCardTurnovers_ReceiptSumDescription")]
        public FloatFieldProperty Receipt_Sum => this._receiptSum;

        [FieldName("Output")]
        [Caption("Fenvolin_RegistrationCardTurnovers_Output")]
        [Description("Fenvolin_RegistrationCardTurnovers_OutputDescription")]
        public FloatFieldProperty Output => this._output;

        [Description("Fenvolin_RegistrationCardTurnovers_OutputSumDescription")]
        [Caption("Fenvolin_RegistrationCardTurnovers_OutputSum")]
        [FieldName("Output_sum")]
        public FloatFieldProperty Output_Sum => this._outputSum;

        /// <summary>
        /// None of the balance or turnover fields carries IsRequired, and this class does no
        /// arithmetic between them. Any relation between the opening, receipt, output and closing
        /// values is not enforced here.
        /// </summary>
        [Description("Fenvolin_RegistrationCardTurnovers_OpeningBalanceDescription")]
        [FieldName("OpeningBalance")]
        [Caption("Fenvolin_RegistrationCardTurnovers_OpeningBalance")]
        public FloatFieldProperty OpeningBalance => this._openingBalance;

        [Description("Fenvolin_RegistrationCardTurnovers_OpeningBalanceSumDescription")]
        [Caption("Fenvolin_RegistrationCardTurnovers_OpeningBalanceSum")]
        [FieldName("OpeningBalance_sum")]
        public FloatFieldProperty OpeningBalance_Sum => this._openingBalanceSum;

        [FieldName("ClosingBalance")]
        [Caption("Fenvolin_RegistrationCardTurnovers_ClosingBalance")]
        [Description("Fenvolin_RegistrationCardTurnovers_ClosingBalanceDescription")]
        public FloatFieldProperty ClosingBalance => this._closingBalance;

        [FieldName("ClosingBalance_sum")]
        [Caption("Fenvolin_RegistrationCardTurnovers_ClosingBalanceSum")]
        [Description("Fenvolin_RegistrationCardTurnovers_ClosingBalanceSumDescription")]
        public FloatFieldProperty ClosingBalance_Sum => this._closingBalanceSum;

        private readonly IntFieldProperty _regCardId;

        private readonly DateFieldProperty _date;

        private readonly FloatFieldProperty _receipt;

        private readonly FloatFieldProperty _receiptSum;

        private readonly FloatFieldProperty _output;

        private readonly FloatFieldProperty _outputSum;

        private readonly FloatFieldProperty _openingBalance;

        private readonly FloatFieldProperty _openingBalanceSum;

        private readonly FloatFieldProperty _closingBalance;

        private readonly FloatFieldProperty _closingBalanceSum;
    }
}
