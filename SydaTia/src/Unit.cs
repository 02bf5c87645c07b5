/*
 * Defines units of measure as singleton objects identified by an integer ordinal. Each public
 * static field is built through the private constructor, which records the instance in a shared
 * static dictionary keyed by ordinal, so the dictionary is complete once the type's static
 * initializers have run. getUnitByOrdinal maps a number back to that registered instance and falls
 * back to Invalid (99). ToString looks up a localized name in the assembly resources under a key
 * built from the ordinal. Subclasses use the protected constructor and are never registered, and
 * equality and hashing go by ordinal alone.
 */
using global::System;
using global::System.Collections;
using global::System.Text;
using global::System.Threading;
using global::System.Windows;
using global::System.Collections.Generic;
using global::System.Collections.ObjectModel;

namespace SydaTia
{

	/// <summary>
    /// Enumeration of Obbera Units.
    /// The semantic ordinal number of a unit is equal for all obbera products
	/// (although the display name may vary).
    /// Here, only the ISO number is defined as it is
    /// guaranteed that this number will not vary.
    /// <remarks>When a unit is translated, the translation text is kept in the resources. The
	/// translation text is acquired via <see cref="Unit.ToString()"/>.</remarks>
    /// </summary>
    public class Unit
	{
		/// <summary>
		/// Registry filled by the private constructor as each static unit field is initialized. It
		/// must stay declared above the unit fields, because static initializers run in textual
		/// order and the fields below would otherwise find it null. It starts with capacity 1 and
		/// grows as the units are added.
		/// </summary>
		static readonly IDictionary<int,Unit> mKnownIsoUnits = new Dictionary<int,Unit>(1);
		static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(Unit).FullName);
		/// <summary>
		/// Resource set "SydaTia.SydaTia" in this assembly; ToString reads unit names from it under
		/// keys of the form "unit_" plus the ordinal.
		/// </summary>
		readonly static global::System.Resources.ResourceManager ResMan = new global::System.Resources.ResourceManager( "SydaTia.SydaTia", typeof(global::SydaTia.Unit).Assembly );
		/// <summary>
		/// The private constructor sets this for registered units, and subclasses such as DummyUnit
		/// set it directly; the protected constructor leaves it 0 otherwise.
		/// </summary>
		protected Int32 mOrdinal;


		#region Units
		/// <summary>
		/// Each field below registers itself in mKnownIsoUnits when the type initializes. Ordinals
		/// must be unique: a repeated number makes the constructor throw inside the static
		/// initializer, which surfaces as a TypeInitializationException on the first use of Unit.
		/// Ordinal 0 is exempt from the positivity check in getUnitByOrdinal, and when it has no
		/// translation ToString returns an empty string.
		/// </summary>
		public static Unit Absolute = new Unit( 0 );
		public static Unit DegreeCelsius = new Unit( 1 );
		public static Unit DegreeFahrenheit = new Unit( 2 );
		public static Unit RelativeHumidity = new Unit( 3 );
		public static Unit Percent = new Unit( 4 );
		public static Unit MetersPerSecond = new Unit( 5 );
		public static Unit FeetPerMinute = new Unit( 6 );
		public static Unit DewPointC = new Unit( 7 );
		public static Unit DewPointF = new Unit( 8 );
		public static Unit TEMP_DIFF = new Unit( 9 );
		public static Unit FLAECHE_CM2 = new Unit( 10 );
		public static Unit Volt = new Unit( 11 );
		public static Unit MVolt = new Unit( 12 );
		public static Unit MuVolt = new Unit( 13 );
		public static Unit Seconds = new Unit( 14 );
		public static Unit Number = new Unit( 15 );
		public static Unit Ampere = new Unit( 16 );
		public static Unit MiliAmpere = new Unit( 17 );
		public static Unit STROM_MICA = new Unit( 18 );
		public static Unit WIDERSTAND_O = new Unit( 19 );
		public static Unit WIDERSTAND_MO = new Unit( 20 );
		public static Unit WIDERSTAND_MICO = new Unit( 21 );
		public static Unit Lambda = new Unit( 22 );
		public static Unit MilliBar = new Unit( 23 );
		public static Unit HectoPascal = new Unit( 24 );
		public static Unit PSI = new Unit( 25 );
		public static Unit INCH = new Unit( 26 );
		public static Unit QA_POLYNOM = new Unit( 27 );
		public static Unit QA_SIEGERT = new Unit( 28 );
		public static Unit ABGASTEMP = new Unit( 29 );
		public static Unit VERBR_LTEMP = new Unit( 30 );
		public static Unit ABGASTEMPE = new Unit( 31 );
		public static Unit VERBR_LTEMPE = new Unit( 32 );
		public static Unit CubmitMetersPerHour = new Unit( 33 );
		public static Unit CubicFeetPerMinute = new Unit( 34 );
		public static Unit VOLPROZ_O2 = new Unit( 35 );
		public static Unit VOLPROZ_CO = new Unit( 36 );
		public static Unit VolPercCO2 = new Unit( 37 );
		public static Unit VOLPROZ_NO = new Unit( 38 );
		public static Unit VOLPROZ_NO2 = new Unit( 39 );
		public static Unit VOLPROZ_SO = new Unit( 40 );
		public static Unit VOLPROZ_SO2 = new Unit( 41 );
		public static Unit PPM_O2 = new Unit( 42 );
		public static Unit PPM_CO = new Unit( 43 );
		public static Unit PPM_CO2 = new Unit( 44 );
		public static Unit PPM_NO = new Unit( 45 );
		public static Unit PPM_NO2 = new Unit( 46 );
		public static Unit PPM_SO = new Unit( 47 );
		public static Unit PPM_SO2 = new Unit( 48 );
		public static Unit MG_O2 = new Unit( 49 );
		public static Unit MG_CO = new Unit( 50 );
		public static Unit MG_CO2 = new Unit( 51 );
		public static Unit MG_NO = new Unit( 52 );
		public static Unit MG_NO2 = new Unit( 53 );
		public static Unit MG_SO = new Unit( 54 );
		public static Unit MG_SO2 = new Unit( 55 );
		public static Unit PH = new Unit( 56 );
		public static Unit FLAECHE_MM2 = new Unit( 57 );
		public static Unit PH_DT = new Unit( 58 );
		public static Unit LEITWERT_MS = new Unit( 59 );
		public static Unit LEITWERT_MICS = new Unit( 60 );
		public static Unit MGPERLITER_O2 = new Unit( 61 );
		public static Unit SAETTIGUNG = new Unit( 62 );
		public static Unit MGPERLITER = new Unit( 63 );
		public static Unit Meters = new Unit( 64 );
		public static Unit LAENGE_MM = new Unit( 65 );
		public static Unit LAENGE_MIC = new Unit( 66 );
		public static Unit RUSSZAHL = new Unit( 67 );
		public static Unit ABGAS_VERL = new Unit( 68 );
		public static Unit Minutes = new Unit( 69 );
		public static Unit Hours = new Unit( 70 );
		public static Unit ZEIT = new Unit( 71 );
		public static Unit MASSFLOW = new Unit( 72 );
		public static Unit LiterPerMinute = new Unit( 73 );
		public static Unit TonsPerDay = new Unit( 74 );
		public static Unit TonsPerYear = new Unit( 75 );
		public static Unit DIFFDRUCK_HPA = new Unit( 76 );
		public static Unit VOLSTROMJ = new Unit( 77 );
		public static Unit DRUCK_TORR = new Unit( 78 );
		public static Unit InchesOfWater = new Unit( 79 );
		public static Unit LAENGE_CM = new Unit( 80 );
		public static Unit LAENGE_FT = new Unit( 81 );
		public static Unit MiliMetersOfWater = new Unit( 82 );
		public static Unit Days = new Unit( 83 );
		public static Unit TIMEDIV = new Unit( 84 );
		public static Unit Kilogram = new Unit( 85 );
		public static Unit VOLUME = new Unit( 86 );
		public static Unit AREA = new Unit( 87 );
		public static Unit LONGTONSPERANNO = new Unit( 88 );
		public static Unit LBSPERH = new Unit( 89 );
		public static Unit KJPERKG = new Unit( 90 );
		public static Unit VolumeFlowPerSecond = new Unit( 91 );
		public static Unit VOLSTRDM3PERSEC = new Unit( 92 );
		public static Unit InchesOfMercury = new Unit( 93 );
		/// <summary>
		/// Declared out of numeric order (95 before 94). Lookup is by key, so only uniqueness
		/// matters, not order.
		/// </summary>
		public static Unit RoundsPerMinute = new Unit( 95 );
		public static Unit KiloPascal = new Unit( 94 );
		public static Unit VOLSTROM_NORM = new Unit( 96 );
		public static Unit VOLSTROME_NORM = new Unit( 97 );
		public static Unit VOLSTROMJ_NORM = new Unit( 98 );
		/// <summary>
		/// Fallback returned by getUnitByOrdinal for any unregistered non-negative ordinal; as with
		/// 0, a missing translation yields an empty string with no error logged.
		/// </summary>
		public static Unit Invalid = new Unit( 99 );
		public static Unit VOLSTRM3PERSEC_NORM = new Unit( 100 );
		public static Unit VOLSTRDM3PERSEC_NORM = new Unit( 101 );
		public static Unit LUX = new Unit( 102 );
		public static Unit FCANDELA = new Unit( 103 );
		public static Unit AW = new Unit( 104 );
		public static Unit ABSDRUCK_HPA = new Unit( 105 );
		public static Unit VOLSTRMF3PERSEC = new Unit( 106 );
		public static Unit VOLSTRMF3PERHOUR = new Unit( 107 );
		public static Unit VOLSTRMF3PERDAY = new Unit( 108 );
		public static Unit VOLSTRMF3PERYEAR = new Unit( 109 );
		public static Unit GRAMPERHORSEPOWERHOUR = new Unit( 110 );
		public static Unit FLAECHE_FT2 = new Unit( 111 );
		public static Unit FLAECHE_INCH2 = new Unit( 112 );
		public static Unit GCM3 = new Unit( 113 );
		public static Unit GRFEET3 = new Unit( 114 );
		public static Unit POUNDFT3 = new Unit( 115 );
		public static Unit HORSEPOWER = new Unit( 116 );
		public static Unit KiloWatt = new Unit( 117 );
		public static Unit VOLUME_DM3 = new Unit( 118 );
		public static Unit WPERM2K = new Unit( 119 );
		public static Unit FREQ_HZ = new Unit( 120 );
		public static Unit VOLSTRDM3PERMIN_NORM = new Unit( 121 );
		public static Unit VOLSTRFT3PERHOUR_NORM = new Unit( 122 );
		public static Unit MILLISEC = new Unit( 123 );
		public static Unit Gram = new Unit( 124 );
		public static Unit Pounds = new Unit( 125 );
		public static Unit Ounce = new Unit( 126 );
		public static Unit Watts = new Unit( 127 );
		public static Unit FREQ_KHZ = new Unit( 128 );
		public static Unit G_per_m3 = new Unit( 129 );
		public static Unit VolumePercent = new Unit( 130 );
		public static Unit PartsPerMillion = new Unit( 131 );
		public static Unit PPM = new Unit( 132 );
		public static Unit Bar = new Unit( 133 );
		public static Unit DRY_HUMIDITY = new Unit( 134 );
		public static Unit GramPerGigaJoule = new Unit( 135 );
		public static Unit MiliGramPerKilowattHour = new Unit( 136 );
		public static Unit Pascal = new Unit( 137 );
		public static Unit VOLPROZ_O2_BEZ = new Unit( 138 );
		public static Unit MiliGramPerCubicMeter = new Unit( 139 );
		public static Unit MGPERM3_O2 = new Unit( 140 );
		public static Unit MGPERM3_CO = new Unit( 141 );
		public static Unit MGPERM3_CO2 = new Unit( 142 );
		public static Unit MGPERM3_NO = new Unit( 143 );
		public static Unit MGPERM3_NO2 = new Unit( 144 );
		public static Unit MGPERM3_SO = new Unit( 145 );
		public static Unit MGPERM3_SO2 = new Unit( 146 );
		public static Unit GPERGJ_O2 = new Unit( 147 );
		public static Unit GPERGJ_CO = new Unit( 148 );
		public static Unit GPERGJ_CO2 = new Unit( 149 );
		public static Unit DRUCK_MEGAPA = new Unit( 150 );
		public static Unit Micron = new Unit( 151 );
		public static Unit TAUPUNKTTEMP_DIFF = new Unit( 152 );
		public static Unit BTUPERHOUR = new Unit( 153 );
		public static Unit TONS = new Unit( 154 );
		public static Unit Kelvin = new Unit( 155 );
		public static Unit DRUCKTAUPUNKT = new Unit( 156 );
		public static Unit DRUCKTAUPUNKTE = new Unit( 157 );
		public static Unit BTUPERLB = new Unit( 158 );
		public static Unit GRPERLB = new Unit( 159 );
		public static Unit wetBulbC = new Unit( 160 );
		public static Unit WetBulbF = new Unit( 161 );
		public static Unit GRAD_C_TM = new Unit( 162 );
		public static Unit GRAD_F_TM = new Unit( 163 );
		public static Unit TAUPUNKTTEMP_DIFFE = new Unit( 164 );
		public static Unit REL_HUMIDITY_WMO = new Unit( 165 );
		public static Unit LBSPERMBTU = new Unit( 166 );
		public static Unit ReducedPartsPerMinute = new Unit( 167 );
		public static Unit RMGPERM3 = new Unit( 168 );
		public static Unit RLBSPERMBTU = new Unit( 169 );
		public static Unit GPERGJ_NO = new Unit( 170 );
		public static Unit GPERGJ_NO2 = new Unit( 171 );
		public static Unit GPERGJ_SO = new Unit( 172 );
		public static Unit GPERGJ_SO2 = new Unit( 173 );
		public static Unit MGPERKWH_O2 = new Unit( 174 );
		public static Unit MGPERKWH_CO = new Unit( 175 );
		public static Unit MGPERKWH_CO2 = new Unit( 176 );
		public static Unit MGPERKWH_NO = new Unit( 177 );
		public static Unit MGPERKWH_NO2 = new Unit( 178 );
		public static Unit MGPERKWH_SO = new Unit( 179 );
		public static Unit MGPERKWH_SO2 = new Unit( 180 );
		public static Unit MGPERKWH_NOX = new Unit( 181 );
		public static Unit GPERGJ_NOX = new Unit( 182 );
		public static Unit MGPERM3_NOX = new Unit( 183 );
		public static Unit PPM_NOX = new Unit( 184 );
		public static Unit Fuel = new Unit( 185 );
		public static Unit CubicMetersPerMinute = new Unit( 186 );
		public static Unit CubicMetresPerHour = new Unit( 187 );
		public static Unit CubicMetersPerDay = new Unit( 188 );
		public static Unit CubicMetersPerYear = new Unit( 189 );
		public static Unit TonsPerHour = new Unit( 190 );
		public static Unit KiloGramPerHour = new Unit( 191 );
		public static Unit KiloGramPerDay = new Unit( 192 );
		public static Unit MKT_C = new Unit( 193 );
		public static Unit WIDERSTAND_KOHM = new Unit( 194 );
		public static Unit OilDerivative = new Unit( 195 );
		public static Unit KGM3 = new Unit( 196 );
		public static Unit GM3 = new Unit( 197 );
		public static Unit MONTH = new Unit( 198 );
		public static Unit YEAR = new Unit( 199 );
		public static Unit AMPERE_HOUR = new Unit( 200 );
		public static Unit VOLT_HOUR = new Unit( 201 );
		public static Unit DRUCK_KGCM2 = new Unit( 202 );
		public static Unit C_TDA = new Unit( 203 );
		public static Unit F_TDA = new Unit( 204 );
		public static Unit LBPERMSCF = new Unit( 205 );
		public static Unit GALPERHOUR = new Unit( 206 );
		public static Unit GALONE = new Unit( 207 );
		public static Unit VOLSTRDM3PERHOUR = new Unit( 208 );
		/// <summary>
		/// Ordinals 209 to 219 are not registered, so getUnitByOrdinal(210) shows the unknown-unit
		/// box and returns Invalid.
		/// </summary>
		public static Unit User = new Unit( 220 );

		#endregion // units

		/// <summary>
		/// Compiles a list of known iso units.
		/// This list does not contain legacy units as they're not standardized.
		/// </summary>
		public static IDictionary<int, Unit> KnownIsoUnits
		{
			// Exposes the registry itself rather than a copy; it holds every unit created by the
			// private constructor, Absolute and Invalid included, and no subclass instances.
			get { return mKnownIsoUnits; }
		}

		/// <summary>
		/// For subclasses such as DummyUnit: it skips registration, so such instances are reachable
		/// only through their own references and never through getUnitByOrdinal.
		/// </summary>
		protected Unit() { }

		/// <summary>
		/// Registers the new instance under pOrdinal; being private, it is called only by the
		/// static fields above.
		/// </summary>
		private Unit( Int32 pOrdinal )
		{
			// A repeated ordinal is checked for before Add, so it is logged and raised as a plain
			// Exception instead of the dictionary's ArgumentException.
			if ( !mKnownIsoUnits.Keys.Contains( pOrdinal ) )
			{
				mOrdinal = pOrdinal;
				Unit.mKnownIsoUnits.Add( pOrdinal, this );
			}
			else
			{
				Logger.Error( "Unit #" + mOrdinal + " already exists" );
				throw new System.Exception( "Unit already exists" );
			}

		}
		/// <summary>
		/// Matches ordinals 1 and 2 only; because it compares numbers, a subclass instance with
		/// ordinal 1 also counts as a temperature unit.
		/// </summary>
		public bool IsTemperatureUnit
		{
			get { return (mOrdinal == Unit.DegreeCelsius.Ordinal || mOrdinal == Unit.DegreeFahrenheit.Ordinal); }
		}
		/// <summary>
		/// True for ordinals 3, 7, 8, 129 and 139; the HumidityUnit enum shares 3, 7, 8 and 129 but
		/// not 139, and its 160 (wet bulb) is not matched here.
		/// </summary>
		public bool IsHumidityUnit
		{
			get { return (mOrdinal == Unit.DewPointC.Ordinal ||
						 mOrdinal == Unit.DewPointF.Ordinal ||
						 mOrdinal == Unit.MiliGramPerCubicMeter.Ordinal ||
						 mOrdinal == Unit.G_per_m3.Ordinal || 
						 mOrdinal == Unit.RelativeHumidity.Ordinal); }
		}
		/// <summary>
		/// True for ordinals 23, 24, 25 and 79, which match the PressureUnit values mbar, hPa, psi
		/// and inw; Bar (133) and Pascal (137) from that enum are not included.
		/// </summary>
		public bool IsPressureUnit
		{
			get {
				return (mOrdinal == Unit.MilliBar.Ordinal ||
				        mOrdinal == Unit.HectoPascal.Ordinal ||
				        mOrdinal == Unit.PSI.Ordinal ||
				        mOrdinal == Unit.InchesOfWater.Ordinal);
			}
		}
		/// <summary>
		/// Read-only outside the class; mirrors mOrdinal, the value used for equality, hashing and
		/// resource keys.
		/// </summary>
		public int Ordinal
		{
			get { return mOrdinal; }
			private set { mOrdinal = value; }
		}
		/// <summary>
		/// Retrieves the translated string for this unit.
		/// </summary>
		/// <returns>Translation of the unit or unit number is the translation cannot be found.
		/// In case neither can be found, an empty string is returned. </returns>
		public override String ToString()
		{
			// Uses the current thread's UI culture, so the same unit can render differently on
			// threads with different cultures.
			return this.ToString( Thread.CurrentThread.CurrentUICulture );
		}
		public String ToString( System.Globalization.CultureInfo pCulture )
		{
			// Starts empty, and if the lookup fails for ordinal 0 or Invalid this empty string is
			// what gets returned.
			var ret = "";
			try
			{
				// The key is "unit_" plus the ordinal, for example "unit_23" for MilliBar. Only
				// TranslationNotFoundException is caught; any other exception propagates to the
				// caller.
				ret = Localize.GetText( ResMan, "unit_" + mOrdinal, pCulture );
			}
			catch ( TranslationNotFoundException ee )
			{
				if ( mOrdinal != 0 && mOrdinal != Unit.Invalid.Ordinal ) // sonst meckerts bei jedem report-header über invalide units
				{
					Logger.Error( "Unit " + mOrdinal + " was not translated" );
					Logger.Error( Format.Exception( ee ) );
					// Any other ordinal falls back to the raw key, for example "unit_23", after
					// logging the error and the exception.
					ret = "unit_" + mOrdinal;
				}
			}

			return ret;
		}
		/// <summary>
		/// Builds a CultureInfo from a culture name such as "de-DE"; a name the runtime does not
		/// know makes that constructor throw before any lookup.
		/// </summary>
		public String ToString( string pCultureString )
		{
			return this.ToString( new System.Globalization.CultureInfo( pCultureString ) );
		}

		/// <summary>
		/// Maps a number back to its registered singleton, so the result can be compared by
		/// reference as well as by Equals. Worked cases: 23 returns MilliBar, 0 returns Absolute,
		/// and 210 shows a message box and returns Invalid.
		/// </summary>
		public static Unit getUnitByOrdinal( Int32 pOrdinal )
		{
			// Zero is exempt because Absolute is registered under 0; every other ordinal must pass
			// the positivity demand before the lookup.
			if ( pOrdinal != 0 )
				NValidate.Framework.Demand.That( pOrdinal, "pOrdinal" ).IsPositive();
			// The default result is the registered Invalid instance, overwritten only when a
			// branch below finds a match.
			var ret = Unit.mKnownIsoUnits[ Unit.Invalid.Ordinal ];
			if ( mKnownIsoUnits.Keys.Contains( pOrdinal ) )
			{
				Logger.Debug("unit #" + pOrdinal + " found");
				ret = mKnownIsoUnits[ pOrdinal ];
			}
			else if ( pOrdinal > -1 )
			{
				// Shows a modal WPF message box from inside the lookup, so the caller waits until
				// it is dismissed. Only a positive ordinal with no registered unit reaches this
				// branch.
				MessageBox.Show( "Unknown unit no. " + pOrdinal.ToString() );
				ret = mKnownIsoUnits [ Unit.Invalid.Ordinal ];
			}
			else
			{
				// Only negative ordinals reach this branch.
				throw new System.ArgumentException("unit not found: #" + pOrdinal);
			}
			return ret;
		}



		#region IEquatable<Unit> Members

		/// <summary>
		/// Override of general Equals(Object) method.
		/// This is a short-cut as this implementation first
		/// tests whether the passed object is actually of type Unit.
		/// If not, it returns false, otherwise it calls the actual
		/// predicate Equals( Unit ).
		/// ATTENTION: Note that this Unit-internal equals(Object) method does not
		/// consider units extended from this type, since the detail
		/// of this particular extended unit does not really matter in the
		/// context of Unit.Equals(Unit).
		/// </summary>
		/// <param name="pObject">Any Object which presumably is an instance of Unit, otherwise
		/// the method returns false immediately.</param>
		/// <returns>True if and only if pObject is an instance of Unit with the same Ordinal.
		/// Otherwise false is returned.</returns>
		public override Boolean Equals( Object pObject )
		{
			// Requires the exact runtime type Unit, so a DummyUnit argument compares unequal even
			// with the same ordinal, whereas Equals(Unit) below would accept it.
			return pObject != null && ( pObject.GetType() == typeof( Unit ) ) && this.Equals( (Unit)pObject );
		}

		public Boolean Equals( Unit pUnit )
		{
			// Compares ordinals only and ignores the runtime type; a null argument gives false.
			return pUnit != null && ( this.mOrdinal == pUnit.mOrdinal );
		}

		#endregion

		public override int GetHashCode()
		{
			// The hash comes from the ordinal alone, consistent with both Equals overloads, so
			// registered units work as dictionary keys.
			return mOrdinal.GetHashCode();
		}
	}
}
