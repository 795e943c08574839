/*
 * Holds the app's fixed catalogue as three id-linked lists and a colour palette: telcos,
 * categories pointing to a telco through id_telco, and purchasable codes pointing to a category
 * through id_category. TelcoPage filters these lists by id to build its screens, and
 * EntelExtraPage passes it telco ids, so the ids here and the ids used there must stay in step.
 * Each call builds fresh objects, so a caller can change what it gets back without affecting later
 * calls.
 */
using System.Collections.Generic;

using Xamarin.Forms;

namespace ussdBoliviaXamarin {
	public class RootCodesData {

		public RootCodesData () {
		}

		/// <summary>
		/// Fills and returns a new RootCodesClass; nothing is read from disk or network, so adding
		/// a package means adding a line here with a unique id and an existing category id.
		/// </summary>
		public static RootCodesClass getRootClassData() {

			RootCodesClass rCC = new RootCodesClass ();
			// Telco 3 has no category below, so a TelcoPage opened with id 3 shows an empty list.
			rCC.telcos = new List<Telco> ();
			rCC.telcos.Add (new Telco{ id = 1, title = "Tigo" });
			rCC.telcos.Add (new Telco{ id = 2, title = "Entel Post-Pago" });
			rCC.telcos.Add (new Telco{ id = 3, title = "Viva" });
			rCC.telcos.Add (new Telco{ id = 4, title = "Entel Pre-Pago" });

			// Category ids are global, not per telco: TelcoPage keeps a telco's categories in the
			// order they appear here, so telco 1 shows Hora, Diarios, Semanales, Mensuales in that
			// order.
			rCC.categories = new List<Category> ();
			rCC.categories.Add (new Category{ id = 1, id_telco = 1, title = "Hora" });
			rCC.categories.Add (new Category{ id = 2, id_telco = 1, title = "Diarios" });
			rCC.categories.Add (new Category{ id = 3, id_telco = 1, title = "Semanales" });
			rCC.categories.Add (new Category{ id = 4, id_telco = 1, title = "Mensuales" });
			rCC.categories.Add (new Category{ id = 5, id_telco = 2, title = "Diarios" });
			rCC.categories.Add (new Category{ id = 6, id_telco = 2, title = "Mensuales" });
			rCC.categories.Add (new Category{ id = 7, id_telco = 4, title = "Diarios" });
			rCC.categories.Add (new Category{ id = 8, id_telco = 4, title = "Mensuales" });

			// The code string is handed unchanged to IPhoneCallAction.CallNumber; "%23" is the
			// percent-encoded form of '#'. Within a category, TelcoPage shows codes in list order,
			// two per grid row.
			rCC.codes = new List<Code> ();
			rCC.codes.Add (new Code{ id = 1, id_category = 1, title = "520 MB x Bs 7", code = "*222%23*1*2*1*1*1*1*%23" });
			rCC.codes.Add (new Code{ id = 2, id_category = 2, title = "55 MB x Bs 2", code = "*222%23*1*2*2*1*2*1*1*%23" });
			rCC.codes.Add (new Code{ id = 3, id_category = 2, title = "110 MB x Bs 4", code = "*222%23*1*2*2*2*2*1*1*%23" });
			rCC.codes.Add (new Code{ id = 4, id_category = 2, title = "220 Mb x Bs 5", code = "*222%23*1*2*2*3*2*1*1*%23" });
			rCC.codes.Add (new Code{ id = 5, id_category = 2, title = "300 Mb x Bs 7", code = "*222%23*1*2*2*4*2*1*1*%23" });
			rCC.codes.Add (new Code{ id = 6, id_category = 2, title = "500 Mb x Bs 10", code = "*222%23*1*2*2*5*2*1*1*%23" });
			rCC.codes.Add (new Code{ id = 7, id_category = 2, title = "1050 Mb x Bs 20", code = "*222%23*1*2*2*6*2*1*1*%23" });
			rCC.codes.Add (new Code{ id = 8, id_category = 3, title = "800 Mb x Bs 25", code = "*222%23*1*2*3*1*2*1*1*%23" });
			rCC.codes.Add (new Code{ id = 9, id_category = 3, title = "1200 Mb x Bs 35", code = "*222%23*1*2*3*2*2*1*1*%23" });
			rCC.codes.Add (new Code{ id = 10, id_category = 3, title = "2200 Mb x Bs 40", code = "*222%23*1*2*3*3*2*1*1*%23" });
			rCC.codes.Add (new Code{ id = 11, id_category = 3, title = "2525 Mb x Bs 50", code = "*222%23*1*2*3*4*2*1*1*%23" });
			rCC.codes.Add (new Code{ id = 12, id_category = 4, title = "4000 Mb x Bs 120", code = "*222%23*1*2*4*1*1*1*%23" });
			rCC.codes.Add (new Code{ id = 13, id_category = 4, title = "6200 Mb x Bs 180", code = "*222%23*1*2*4*2*1*1*%23" });
			rCC.codes.Add (new Code{ id = 14, id_category = 4, title = "8000 Mb x Bs 200", code = "*222%23*1*2*4*3*1*1*%23" });
			rCC.codes.Add (new Code{ id = 15, id_category = 4, title = "14000 Mb x Bs 250", code = "*222%23*1*2*4*4*1*1*%23" });
			rCC.codes.Add (new Code{ id = 16, id_category = 4, title = "18000 Mb x Bs 300", code = "*222%23*1*2*4*5*1*1*%23" });

			// Categories 5 and 6 belong to telco 2; their codes start with "*10**1", while the
			// matching pre-paid codes for telco 4 further down start with "*10**4".
			rCC.codes.Add (new Code{ id = 17, id_category = 5, title = "60 Mb x Bs 2", code = "*10**1*1*1*1%23" });
			rCC.codes.Add (new Code{ id = 18, id_category = 5, title = "120 Mb x Bs 4", code = "*10**1*1*2*1%23" });
			rCC.codes.Add (new Code{ id = 19, id_category = 5, title = "460 Mb x Bs 15", code = "*10**1*1*3*1%23" });

			rCC.codes.Add (new Code{ id = 20, id_category = 6, title = "90 Mb x Bs 9", code = "*10**1*2*1*1%23" });
			rCC.codes.Add (new Code{ id = 21, id_category = 6, title = "250 Mb x Bs 20", code = "*10**1*2*2*1%23" });
			rCC.codes.Add (new Code{ id = 22, id_category = 6, title = "500 Mb x Bs 40", code = "*10**1*2*3*1%23" });
			rCC.codes.Add (new Code{ id = 23, id_category = 6, title = "1000 Mb x Bs 50", code = "*10**1*2*4*1%23" });
			rCC.codes.Add (new Code{ id = 24, id_category = 6, title = "3000 Mb x Bs 140", code = "*10**1*2*6*1%23" });
			rCC.codes.Add (new Code{ id = 25, id_category = 6, title = "5000 Mb x Bs 198", code = "*10**1*2*7*1%23" });
			rCC.codes.Add (new Code{ id = 26, id_category = 6, title = "7000 Mb x Bs 230", code = "*10**1*2*8*1%23" });
			rCC.codes.Add (new Code{ id = 27, id_category = 6, title = "10240 Mb x Bs 288", code = "*10**1*2*9*1%23" });

			// Categories 7 and 8 repeat the titles and prices of 5 and 6, differing only in the
			// digit after "**".
			rCC.codes.Add (new Code{ id = 28, id_category = 7, title = "60 Mb x Bs 2", code = "*10**4*1*1*1%23" });
			rCC.codes.Add (new Code{ id = 29, id_category = 7, title = "120 Mb x Bs 4", code = "*10**4*1*2*1%23" });
			rCC.codes.Add (new Code{ id = 30, id_category = 7, title = "460 Mb x Bs 15", code = "*10**4*1*3*1%23" });

			rCC.codes.Add (new Code{ id = 31, id_category = 8, title = "90 Mb x Bs 9", code = "*10**4*2*1*1%23" });
			rCC.codes.Add (new Code{ id = 32, id_category = 8, title = "250 Mb x Bs 20", code = "*10**4*2*2*1%23" });
			rCC.codes.Add (new Code{ id = 33, id_category = 8, title = "500 Mb x Bs 40", code = "*10**4*2*3*1%23" });
			rCC.codes.Add (new Code{ id = 34, id_category = 8, title = "1000 Mb x Bs 50", code = "*10**4*2*4*1%23" });
			rCC.codes.Add (new Code{ id = 35, id_category = 8, title = "3000 Mb x Bs 140", code = "*10**4*2*6*1%23" });
			rCC.codes.Add (new Code{ id = 36, id_category = 8, title = "5000 Mb x Bs 198", code = "*10**4*2*7*1%23" });
			rCC.codes.Add (new Code{ id = 37, id_category = 8, title = "7000 Mb x Bs 230", code = "*10**4*2*8*1%23" });
			rCC.codes.Add (new Code{ id = 38, id_category = 8, title = "10240 Mb x Bs 288", code = "*10**4*2*9*1%23" });

			// TelcoPage picks colores[n] for the n-th category of a telco, so this list must have
			// at least as many entries as the telco with the most categories; with six colours and
			// at most four categories per telco, indexes 0 to 3 are the most used.
			rCC.colores = new List<Color> ();
			rCC.colores.Add(Color.FromHex ("#cfa400"));                                            
			rCC.colores.Add(Color.FromHex ("#00c848"));                                            
			rCC.colores.Add(Color.FromHex ("#05b8bf"));                                            
			rCC.colores.Add(Color.FromHex ("#d74c25"));                                            
			rCC.colores.Add(Color.FromHex ("#007fd1"));                                            
			rCC.colores.Add(Color.FromHex ("#7157c5"));                                            

			return rCC;

		}

	}
}
