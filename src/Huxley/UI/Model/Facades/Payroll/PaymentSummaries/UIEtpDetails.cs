/*
 * Adapts a payroll ETP details object for data binding. Most properties pass straight through to
 * the wrapped BusinessObject, and integer views are added for flags and codes. Dates are clamped
 * to the SqlDateTime range on write, and a stored SQL minimum reads back as null. The three
 * integer code views all read and write the one EtpCode value, two of them as offsets from D and
 * S. BenefitType is derived from EtpCode whenever a code is present, and falls back to a locally
 * kept value only while the code is null.
 */
namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    using System;
    using System.Data.SqlTypes;
    using System.Linq;

    using VALNEVIK.Huxley.API.Enums.Payroll;
    using VALNEVIK.Huxley.API.ValueObjects;
    using VALNEVIK.Huxley.UI.Model.Facades.Base;
    using VALNEVIK.Huxley.Utilities;

    /// <summary>
    /// Framework object to wrap an ETP Details value object
    /// </summary>
    public class UIEtpDetails : UIObject<IEtpDetails>
    {
        #region Constant Fields
        /// <summary>
        /// These offsets let the death and multiple code views count from their first member:
        /// EtpCodeType.D reads as 0 in EtpDeathCodeAsInt, and the code one above it reads as 1.
        /// </summary>
        public static int EtpCodeTypeDeathBenefitEnumOffset = (int)EtpCodeType.D;
        public static int EtpCodeTypeMultipleBenefitEnumOffset = (int)EtpCodeType.S;

        private static readonly EtpCodeType[] LifeBenefitEtpCodes = { EtpCodeType.R, EtpCodeType.O };
        private static readonly EtpCodeType[] MultipleBenefitEtpCodes = { EtpCodeType.S, EtpCodeType.P };
        #endregion

        #region Private Fields
        /// <summary>
        /// Kept only on this wrapper, not on the business object, so a death-benefit choice can be
        /// flagged before any DeathBenefit value is picked.
        /// </summary>
        private bool _isDeathBenefit;
        /// <summary>
        /// Fallback for BenefitType, read only while EtpCode is null.
        /// </summary>
        private EtpBenefitType _benefitType;
        #endregion

        #region Constructors

        public UIEtpDetails(IEtpDetails etpDetails)
            : base(etpDetails)
        {
        }
        #endregion

        #region Public Properties
        public DateTime? PaymentDate
        {
            get
            {
                // Stored dates at or before the SQL minimum read back as null. This includes the
                // placeholder the setter writes for null.
                return SqlDateTime.MinValue.Value >= this.BusinessObject.PaymentDate
                    ? (DateTime?)null
                    : this.BusinessObject.PaymentDate;
            }

            set
            {
                if (this.BusinessObject.PaymentDate.Equals(value))
                {
                    return;
                }

                if (value != null)
                {
                    // Out-of-range values are clamped to the SqlDateTime limits, keeping the
                    // caller's Kind. For example, a date in year 1600 is stored as the SQL
                    // minimum, which the getter then reports as null.
                    if (SqlDateTime.MinValue.Value > value)
                    {
                        this.BusinessObject.PaymentDate =
                            DateUtility.ToKind(SqlDateTime.MinValue.Value, value.Value.Kind);
                    }

                    else if (SqlDateTime.MaxValue.Value < value)
                    {
                        this.BusinessObject.PaymentDate =
                            DateUtility.ToKind(SqlDateTime.MaxValue.Value, value.Value.Kind);
                    }
                    else
                    {
                        this.BusinessObject.PaymentDate = value.Value;
                    }
                }
                else
                {
                    this.BusinessObject.PaymentDate = DateUtility.ToKind(SqlDateTime.MinValue.Value, DateTimeKind.Unspecified); // to ensure Kind is set
                }
            }
        }

        public bool IsTransitional
        {
            get
            {
                return this.BusinessObject.IsTransitional;
            }
            set
            {
                this.BusinessObject.IsTransitional = value;
            }
        }

        public int IsTransitionalAsInt
        {
            get
            {
                // Here 0 stands for true and 1 for false. The setter maps 0 to true and any other
                // number to false, so values round-trip.
                return !this.IsTransitional ? 1 : 0;
            }
            set
            {
                this.IsTransitional = value == 0;
            }
        }

        public bool IsFromEarlyIncomeYear
        {
            get
            {
                return this.BusinessObject.IsFromEarlyIncomeYear;
            }
            set
            {
                this.BusinessObject.IsFromEarlyIncomeYear = value;
            }
        }

        public int IsFromEarlyIncomeYearAsInt
        {
            get
            {
                // Uses the same encoding as IsTransitionalAsInt: 0 means true.
                return !this.IsFromEarlyIncomeYear ? 1 : 0;
            }
            set
            {
                this.IsFromEarlyIncomeYear = value == 0;
            }
        }

        public int IsDeathBenefitAsInt
        {
            get
            {
                // Returns 0 if either the local flag is set or a DeathBenefit is already stored.
                // Loaded data with a death benefit therefore reads as 0 even though the flag
                // starts false.
                return (!this._isDeathBenefit && this.DeathBenefit == DeathBenefitType.None) ? 1 : 0;
            }
            set
            {
                // Any nonzero value clears the flag and also resets a stored DeathBenefit to None,
                // so both sources the getter reads agree.
                this._isDeathBenefit = value == 0;
                if (!this._isDeathBenefit && this.DeathBenefit != DeathBenefitType.None)
                {
                    this.DeathBenefit = DeathBenefitType.None;
                }
            }
        }

        public DeathBenefitType DeathBenefit
        {
            get
            {
                return this.BusinessObject.DeathBenefit;
            }
            set
            {
                this.BusinessObject.DeathBenefit = value;
            }
        }

        /// <summary>
        /// R and O map to life benefit, the two multiple-benefit codes map to multiple
        /// benefit, and every other code counts as a death benefit.
        /// </summary>
        private static EtpBenefitType GetEtpBenefitTypeFromEtpCode(EtpCodeType etpCode)
        {
            if (LifeBenefitEtpCodes.Contains(etpCode))
            {
                return EtpBenefitType.LifeBenefit;
            }

            if (MultipleBenefitEtpCodes.Contains(etpCode))
            {
                return EtpBenefitType.MultipleBenefit;
            }

            return EtpBenefitType.DeathBenefit;
        }

        public EtpBenefitType BenefitType 
        {
            get
            {
                // A non-null code wins: it recomputes and overwrites _benefitType on every read.
                // Setting BenefitType to anything but Unknown therefore has no visible effect
                // while a code is present.
                if (EtpCode != null)
                {
                    _benefitType = GetEtpBenefitTypeFromEtpCode(EtpCode.Value);
                }

                return _benefitType;
            }

            set 
            {
                _benefitType = value;
                // Choosing Unknown also clears the code; otherwise the getter would derive the old
                // type again from the code that is still stored.
                if (value == EtpBenefitType.Unknown)
                {
                    EtpCode = null;
                }
            }
        }

        public int EtpCodeAsInt
        {
            get
            {
                // A null code reads as 0, here and in both offset views below. On write, the raw
                // number is cast straight to the enum.
                return EtpCode == null ? 0 : (int)EtpCode;
            }

            set
            {
                EtpCode = (EtpCodeType)value;
            }
        }

        public int EtpMultipleCodeAsInt
        {
            get
            {
                // Counts from S: code S reads as 0 and the code one above it as 1. A null code
                // also reads as 0.
                return EtpCode == null ? 0 : (int)EtpCode.Value - EtpCodeTypeMultipleBenefitEnumOffset;
            }

            set
            {
                EtpCode = (EtpCodeType)(value + EtpCodeTypeMultipleBenefitEnumOffset);
            }
        }

        public int EtpDeathCodeAsInt
        {
            get
            {
                return EtpCode == null ? 0 : (int)EtpCode.Value - EtpCodeTypeDeathBenefitEnumOffset;
            }

            set
            {
                EtpCode = (EtpCodeType)(value + EtpCodeTypeDeathBenefitEnumOffset);
            }
        }

        /// <summary>
        /// This single value backs BenefitType and all three integer code views.
        /// </summary>
        public EtpCodeType? EtpCode
        {
            get
            {
                return this.BusinessObject.EtpCode;
            }

            set
            {
                this.BusinessObject.EtpCode = value;
            }
        }
        #endregion
    }
}
