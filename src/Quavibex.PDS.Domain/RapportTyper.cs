/*
 * Four fixed report kinds with ids 1 to 4. Each getter builds a new RapportType, so two reads are
 * different objects, and code should compare them by Id.
 */
namespace Quavibex.PDS.Domain;

public static class RapportTyper{
	public static RapportType Registrering => new RapportType(1, "Registrering");
	public static RapportType Administrering => new RapportType(2, "Administrering");
	public static RapportType Rapport => new RapportType(3, "Rapport");
	public static RapportType Oversikt => new RapportType(4, "Oversikt");

}
