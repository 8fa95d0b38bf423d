/*
 * Static catalogue of chart unit groups. The static constructor creates each UnitGroup with a name
 * string and a UnitTypes list, stores each one in its own static property, and then collects them
 * into the list returned by AllGroups. UnitGroup and UnitType come from the imported client chart
 * namespace. Several groups share unit types, so a unit type can belong to more than one group.
 * The constructor runs once, before the first use of any member, so every property and AllGroups
 * are filled by the time a caller reads them.
 */
using Quavibex.PDS.Client.ViewModels.Charts.AddSeries;

namespace Quavibex.PDS.Domain.UnitSystem
{
	public static class UnitGroups
	{
		/// <summary>
		/// Backing list for AllGroups; it is assigned once, at the end of the static constructor,
		/// and no shown code replaces it.
		/// </summary>
		private static System.Collections.Generic.IList<Quavibex.PDS.Client.ViewModels.Charts.AddSeries.UnitGroup> _allGroups;

		static UnitGroups()
		{
		    // Each group uses an object initializer, so UnitTypes is assigned after the UnitGroup
		    // constructor returns; the two AOP groups hold AOPGruve and AOP respectively.
		    AOPGruve = new UnitGroup("AOP Gruve")
		    {
		        UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.AOPGruve }
		    };
		    AOPOppredning = new UnitGroup("AOP Oppredning")
		    {
		        UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.AOP }
		    };
			// Analyse, MineralAnalyse and the two MicrodenseDogn groups below each hold exactly
			// one unit type.
			Analyse = new UnitGroup("Døgnanalyser oppredning")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.Analyse }
			};
			// Totalavgang bundles three unit types, so selecting this one group covers
			// TotalavgangAnalyser, TotalavgangTonn and TotalAvgangSikteAnalyser together.
			Totalavgang = new UnitGroup("Totalavgang oppredning")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.TotalavgangAnalyser, UnitType.TotalavgangTonn, UnitType.TotalAvgangSikteAnalyser }
			};
			AnalyseAntall = new UnitGroup("Antall analyser lab")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.Analysetelling }
			};
		    MineralAnalyse = new UnitGroup("Mineralanalyser")
		    {
		        UnitTypes = new System.Collections.Generic.List<UnitType>() {UnitType.Mineralanalyse}
		    };
            MicrodenseDognAnalyse = new UnitGroup("Døgnanalyser Microdense")
            {
                UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.MicrodenseDognAnalyse }
            };
            MicrodenseTotalProductionDognAnalyse = new UnitGroup("Døgnanalyser total Microdense")
            {
                UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.MicrodenseTotalProductionDognAnalyse }
            };
            // MicrodenseMengdeProduksjon pairs MicrodenseTonn with the per-hour type
            // MicrodenseProductionPrHour in one group.
            MicrodenseMengdeProduksjon = new UnitGroup("Mengde Wellelin")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.MicrodenseTonn, UnitType.MicrodenseProductionPrHour }
			};
			MicrodenseTimerProduksjon = new UnitGroup("Timer Wellelin")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.MicrodenseTimer }
			};
			MicrodenseInventory = new UnitGroup("Lagerbeholdning Wellelin")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.MicrodenseInventory }
            };
            // WellelinAOP is created after the Microdense groups but placed third in _allGroups,
            // next to the other AOP groups; AllGroups follows the list order, not creation order.
            WellelinAOP = new UnitGroup("AOP Wellelin")
            {
                UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.WellelinAOP}
            };
            // GruveTonn is the widest group. GruveLass and GruveLassTotal also appear in Loads,
            // AntallSkift in General, and BergfangstPerUnit, UtnyttelseAvTilgjengeligTid and
            // AntallTrucker in EffektivitetGruve, so searching AllGroups by unit type can return
            // several groups.
            GruveTonn = new UnitGroup("Mengde Gruve")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.EntreprenorTonn, UnitType.GruveTonn, UnitType.GruveTonnTotal, UnitType.TonnBoret, 
					UnitType.GruveLass, UnitType.GruveLassTotal, UnitType.AntallSkift, UnitType.AntallTrucker, 
					UnitType.BergfangstPerUnit, UnitType.UtnyttelseAvTilgjengeligTid, UnitType.TonnTotaltPerMaskintime }
			};

		    // Created here but appended last in _allGroups, after Forbruk.
		    GruveTonnPrSkiftPrWeek = new UnitGroup("Ukeverdier")
		    {
		        UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.TonnPerSkiftPerWeek }
		    };

			// Tonn, Utbytte, MalmTypeProdusert, Silobeholdning and TonnPrTimeProduksjon appear in
			// no other group.
			OppredningTonn = new UnitGroup("Mengde Oppredning")
			{
					UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.Tonn, UnitType.Utbytte, UnitType.MalmTypeProdusert, UnitType.Silobeholdning, UnitType.TonnPrTimeProduksjon }
			};
		    // TonnPerSkift here is also part of EffektivitetGruve.
		    GruveFactor = new UnitGroup("Faktorer Gruve")
		    {
		        UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.GruveFaktor, UnitType.TonnPerSkift }
		    };
			// GuidingParameters mixes Styremaal with SiktemaalSalveblanding, while the Max and Min
			// groups below each hold a single type, StyremaalMax or StyremaalMin.
			GuidingParameters = new UnitGroup("Styremål")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.Styremaal, UnitType.SiktemaalSalveblanding }
			};
			GuidingParametersMax = new UnitGroup("Styremål Max")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.StyremaalMax }
			};
			GuidingParametersMin = new UnitGroup("Styremål Min")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.StyremaalMin }
			};
			// UbemannetTimer is shared with EffektivitetGruve; the other hour types here appear in
			// no other group.
			Hours = new UnitGroup("Timer")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.DriftsTimer, 
					UnitType.GruveTimer, UnitType.GruveTimerTotal, UnitType.MaskinTimer, UnitType.OvertidsTimer, UnitType.UbemannetTimer }
			};
			// Holds only Dogn, which General also includes alongside AntallSkift.
			TimerProduksjon = new UnitGroup("Timer Oppredning")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.Dogn }
			};
			General = new UnitGroup("Døgntall")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.Dogn, UnitType.AntallSkift }
			};
			// Loads is a strict subset of GruveTonn: both of its types are in that group too.
			Loads = new UnitGroup("Lass")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.GruveLass, UnitType.GruveLassTotal }
            };
            // EOPGruve and EOPOppredning mirror the AOP pair above, holding EOPGruve and EOP
            // respectively.
            EOPGruve = new UnitGroup("EOP Gruve")
            {
                UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.EOPGruve}
            };
            EOPOppredning = new UnitGroup("EOP Oppredning")
            {
                UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.EOP}
            };
            // TestData is included in AllGroups like any other group.
            TestData = new UnitGroup("Test data")
            {
                UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.TestData }
            };
            // Driftsklarhet here is repeated in EffektivitetGruve.
            Availability = new UnitGroup("Tilgjenglighet")
            {
                UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.Driftsklarhet }
            };

		    // Reuses types from Availability, GruveFactor, GruveTonn and Hours, and adds
		    // BergfangstPerMaskintime, which no other group holds.
		    EffektivitetGruve = new UnitGroup("Effektivitetsmål gruve")
		    {
		        UnitTypes = new System.Collections.Generic.List<UnitType>()
		        {
		            UnitType.Driftsklarhet, UnitType.TonnPerSkift, UnitType.BergfangstPerMaskintime, UnitType.BergfangstPerUnit, 
                    UnitType.UbemannetTimer, UnitType.UtnyttelseAvTilgjengeligTid, UnitType.AntallTrucker
		        }
		    };

            // The ProduksjonsStans property is built with the name string "Microdense kategorier"
            // and holds only DriftStans, so search by property name, not by name string.
            ProduksjonsStans = new UnitGroup("Microdense kategorier")
            {
                UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.DriftStans }
            }; 
			// The Standardavvik groups each wrap exactly one unit type; _allGroups lists Sikt
			// ahead of Kjemisk, the reverse of their creation order here.
			StandardavvikAxios  = new UnitGroup("Standardavvik Axios")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.StandardavvikAxios }
			};
			StandardavvikMagiXpro = new UnitGroup("Standardavvik MagiXpro")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.StandardavvikMagiXpro }
			};
			StandardavvikKjemisk = new UnitGroup("Standardavvik Kjemisk")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.StandardavvikKjemisk }
			};
			StandardavvikSikt = new UnitGroup("Standardavvik Sikt")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.StandardavvikSikt }
            };
			StandardavvikIlmenittskipning = new UnitGroup("Standardavvik ilmenittskipning")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.StandardavvikIlmenittSkipning }
			};
			StandardavvikMagnetittskipning = new UnitGroup("Standardavvik magnetittskipning")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.StandardavvikMagnetittSkipning }
            };
			// The KvalitetsAnalyse groups also wrap one type each and keep their creation order in
			// _allGroups: Axios, MagiXpro, Sikt, Kjemisk.
			KvalitetsAnalyseAxios  = new UnitGroup("Kvalitetsanalyse Axios")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.KvalitetsAnalyseAxios }
			};
			KvalitetsAnalyseMagiXpro = new UnitGroup("Kvalitetsanalyse MagiXpro")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.KvalitetsAnalyseMagiXpro }
			};
			KvalitetsAnalyseSikt = new UnitGroup("Kvalitetsanalyse Sikt")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.KvalitetsAnalyseSikt }
			};
			KvalitetsAnalyseKjemisk = new UnitGroup("Kvalitetsanalyse Kjemisk")
			{
				UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.KvalitetsAnalyseKjemisk }
            };
		    // PI and Forbruk are created last and listed just before GruveTonnPrSkiftPrWeek at the
		    // end of _allGroups.
		    PI = new UnitGroup("PI målinger")
		    {
		        UnitTypes = new System.Collections.Generic.List<UnitType>(){ UnitType.PITag }
		    };
		    Forbruk = new UnitGroup("Hana frobruk")
		    {
		        UnitTypes = new System.Collections.Generic.List<UnitType>() { UnitType.HanaForbruk}
		    };

			// Must run after every group above has been assigned, because the initializer reads
			// the current property values; moved earlier, it would store nulls. A new group has to
			// be created above and also added here, or AllGroups will not contain it.
			_allGroups = new System.Collections.Generic.List<UnitGroup>()
			{
			    AOPGruve,
			    AOPOppredning, 
			    WellelinAOP,
				Analyse, 
				Totalavgang, 
				AnalyseAntall, 
				MineralAnalyse, 
				MicrodenseDognAnalyse, 
				MicrodenseTotalProductionDognAnalyse, 
				MicrodenseMengdeProduksjon, 
				MicrodenseTimerProduksjon, 
				MicrodenseInventory, 
				Hours, 
				TimerProduksjon, 
				GruveTonn, 
				OppredningTonn, 
				GruveFactor, 
				GuidingParameters, 
				GuidingParametersMax, 
				GuidingParametersMin, 
				General, 
				Loads,
			    EOPGruve,
                EOPOppredning,
				TestData,
				Availability,
				EffektivitetGruve,

				ProduksjonsStans,
				StandardavvikAxios, 
				StandardavvikMagiXpro,  
				StandardavvikSikt,  
				StandardavvikKjemisk,  
				StandardavvikIlmenittskipning,  
				StandardavvikMagnetittskipning,  
				KvalitetsAnalyseAxios,  
				KvalitetsAnalyseMagiXpro,  
				KvalitetsAnalyseSikt,  
				KvalitetsAnalyseKjemisk,
			    PI,
                Forbruk,
				GruveTonnPrSkiftPrWeek
			};
		}

		/// <summary>
		/// Returns the shared list itself, not a copy; its IList type lets callers add or remove
		/// groups, which changes it for every later reader.
		/// </summary>
		public static System.Collections.Generic.IList<UnitGroup> AllGroups
		{
			get
			{
				return _allGroups;
			}
		}
        /// <summary>
        /// The setters are public, but reassigning a property later does not touch _allGroups,
        /// which keeps the instance created in the static constructor.
        /// </summary>
        public static UnitGroup Forbruk { get; set; }
	    public static UnitGroup PI { get; set; }
        public static UnitGroup AOPGruve { get; set; }
        public static UnitGroup AOPOppredning { get; set; }
        public static UnitGroup Analyse { get; set; }
		public static UnitGroup Totalavgang { get; set; }
		public static UnitGroup MineralAnalyse { get; set; }
		public static UnitGroup MicrodenseDognAnalyse { get; set; }
		public static UnitGroup MicrodenseTotalProductionDognAnalyse { get; set; }
        public static UnitGroup MicrodenseMengdeProduksjon { get; set; }
		public static UnitGroup MicrodenseTimerProduksjon { get; set; }
		public static UnitGroup MicrodenseInventory { get; set; }
        public static UnitGroup WellelinAOP { get; set; }
        public static UnitGroup GruveTonn { get; set; }
        public static UnitGroup GruveFactor { get; set; }
        public static UnitGroup OppredningTonn { get; set; }
        public static UnitGroup GuidingParameters { get; set; }
		public static UnitGroup GuidingParametersMax { get; set; }
		public static UnitGroup GuidingParametersMin { get; set; }
		public static UnitGroup Hours { get; set; }
		public static UnitGroup TimerProduksjon { get; set; }
		public static UnitGroup General { get; set; }
		public static UnitGroup Loads { get; set; }
        public static UnitGroup EOPGruve  { get; set; }
        public static UnitGroup EOPOppredning { get; set; }
		public static UnitGroup TestData { get; set; }
		public static UnitGroup Availability { get; set; }
        public static UnitGroup EffektivitetGruve { get; set; }
		
		public static UnitGroup ProduksjonsStans { get; set; }

		/// <summary>
		/// Declared apart from the other analysis groups; the order of these declarations has no
		/// effect on AllGroups.
		/// </summary>
		public static UnitGroup AnalyseAntall { get; set; }
		public static UnitGroup StandardavvikAxios { get; set; }
		public static UnitGroup StandardavvikMagiXpro { get; set; }
		public static UnitGroup StandardavvikSikt { get; set; }
		public static UnitGroup StandardavvikKjemisk { get; set; }
		public static UnitGroup StandardavvikIlmenittskipning { get; set; }
		public static UnitGroup StandardavvikMagnetittskipning { get; set; }
		public static UnitGroup KvalitetsAnalyseAxios { get; set; }
		public static UnitGroup KvalitetsAnalyseMagiXpro { get; set; }
		public static UnitGroup KvalitetsAnalyseSikt { get; set; }
		public static UnitGroup KvalitetsAnalyseKjemisk { get; set; }
	    /// <summary>
	    /// Sits last here as it does in _allGroups, but only the _allGroups initializer decides the
	    /// order AllGroups returns.
	    /// </summary>
	    public static UnitGroup GruveTonnPrSkiftPrWeek { get; set; }
	}
}
