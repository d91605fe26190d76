// Replacement for the outside library MaxLibrary, which can't be had: only the member that
// ComputerChat calls (Texte.Witz), with short jokes of its own.
namespace MaxLibrary
{
    public static class Texte
    {
        private static readonly string[] Witze =
        {
            "Warum gehen Computer nie schwimmen? Sie haben Angst vor Viren.",
            "Treffen sich zwei Bytes. Fragt das eine: Bist du krank? Sagt das andere: Nein, mir ist nur ein Bit übel.",
            "Was sagt ein Computer, wenn er Hunger hat? Ich hätte gern ein paar Chips."
        };

        /// <summary>
        /// Gives joke number nummer, counted from 0.
        /// </summary>
        public static string Witz(int nummer)
        {
            return Witze[nummer];
        }
    }
}
