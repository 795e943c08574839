/*
 * Plain data shapes for the code list: each code points at a category through id_category, and
 * each category at a telco through id_telco. RootCodesClass groups all lists, including colors, in
 * one object.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Xamarin.Forms;
namespace ussdBoliviaXamarin
{
	/// <summary>
	/// Title is what the user sees; code is the string dialled when the package is bought.
	/// </summary>
	public class Code
	{
        public int id{ get; set; }
        public int id_category { get; set; }
        public string title{ get; set; }
        public string code { get; set; }
	}

	public class Category
	{
        public int id{ get; set; }
        public int id_telco { get; set; }
        public string title{ get; set; }
	}

	public class Telco
	{
        public int id{ get; set; }
        public string title{ get; set; }
	}

    public class RootCodesClass
	{
        public List<Code> codes{ get; set;}
        public List<Category> categories{ get; set; }
        public List<Telco> telcos{ get; set; }
        public List<Color> colores{ get; set; }
	}
}
