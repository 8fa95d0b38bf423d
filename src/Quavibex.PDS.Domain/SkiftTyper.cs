/*
 * Three one-letter string codes, F, E and N, returned by fixed getters.
 */
namespace Quavibex.PDS.Domain;

public static class SkiftTyper
{
    public static string Formiddag { get { return "F"; } }
    public static string Ettermiddag { get { return "E"; } }
    public static string Natt { get { return "N"; } }
}
