/*
 * Holds two comparable values, prints them tab-separated, and orders pairs by the first value,
 * falling back to the second only on a tie.
 */
using System;
using System.Web;
namespace Para
{
	public class Para<T> : IComparable<Para<T>> where T : IComparable<T>
	{
		private T pierwszy = default(T);
		private T drugi = default(T);
		public Para(T pierwszy, T drugi)
		{
			this.pierwszy = pierwszy;
			this.drugi = drugi;
		}
		public override string ToString()
		{
			return pierwszy.ToString() + "\t" + drugi.ToString();
		}
		public int CompareTo(Para<T> innaPara)
		{
			int porownanie = pierwszy.CompareTo(innaPara.pierwszy);
			// E.g. (3,7) sorts before (3,9).
			if (porownanie != 0) return porownanie;
			else return drugi.CompareTo(innaPara.drugi);
		}
	}
}
