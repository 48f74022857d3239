/*
 * Handles much of the player camera's game-state bookkeeping: sounds, parrot rescues, respawn
 * checkpoints, power removal, loading-screen choice, localized UI text, player skin textures,
 * screen and audio disruption effects, and the map labels. Progress is kept in PlayerPrefs keys
 * such as "slate", "canSkyJump", "canBurst", "parrotWorld1" to "parrotWorld4", realm plus level
 * number plus "Parrot", "lastLevel", "volume" and "wakeDeactivated", so it survives a reload. The
 * class fields realm, rescues, seekerIndex and parrot1 to parrot4 are shared between methods.
 * rescue fills the parrot slots that rotateSeeker later messages, and randomizeLevelSlate writes
 * the "slate" key before setLevelSlate reads it back.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class playerCam_c : MonoBehaviour {
	
	/// <summary>
	/// Raises the pitch by a random 0.1 to 0.15 after each play, so repeated achievements sound
	/// higher and higher; nothing in this method brings the pitch back down.
	/// </summary>
	void playAchievementSound(){
		achievementSound.Play();
		achievementSound.pitch += Random.Range(0.1f, 0.15f);
	}

	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so the roll is 0 to 219. Each
	/// branch tests with &lt;=, so the first slate gets 0 to 10 (eleven values), the middle ones
	/// ten values each, and the final else only 211 to 219. For example, a roll of 137 fails every
	/// test up to &lt;= 130 and stores "loading_G_Parrot".
	/// </summary>
	void randomizeLevelSlate () {
		int randomSlate = Random.Range(0,220);
		if(randomSlate <= 10){
			PlayerPrefs.SetString("slate", "loading_C_Elder");
		} else if (randomSlate <= 20){
			PlayerPrefs.SetString("slate", "loading_C_Newt");
		} else if (randomSlate <= 30){
			PlayerPrefs.SetString("slate", "loading_C_Parrot");
		} else if (randomSlate <= 40){
			PlayerPrefs.SetString("slate", "loading_C_Wand");
		} else if (randomSlate <= 50){
			PlayerPrefs.SetString("slate", "loading_F_Elder");
		} else if (randomSlate <= 60){
			PlayerPrefs.SetString("slate", "loading_F_Newt");
		} else if (randomSlate <= 70){
			PlayerPrefs.SetString("slate", "loading_F_Parrot");
		} else if (randomSlate <= 80){
			PlayerPrefs.SetString("slate", "loading_F_Wand");
		} else if (randomSlate <= 90){
			PlayerPrefs.SetString("slate", "loading_Forest_Newt");
		} else if (randomSlate <= 100){
			PlayerPrefs.SetString("slate", "loading_Forest_Parrot");
		} else if (randomSlate <= 110){
			PlayerPrefs.SetString("slate", "loading_Forest_Wand");
		} else if (randomSlate <= 120){
			PlayerPrefs.SetString("slate", "loading_G_Elder");
		} else if (randomSlate <= 130){
			PlayerPrefs.SetString("slate", "loading_G_Newt");
		} else if (randomSlate <= 140){
			PlayerPrefs.SetString("slate", "loading_G_Parrot");
		} else if (randomSlate <= 150){
			PlayerPrefs.SetString("slate", "loading_G_Wand");
		} else if (randomSlate <= 160){
			PlayerPrefs.SetString("slate", "loading_G_Wand");
		} else if (randomSlate <= 170){
			PlayerPrefs.SetString("slate", "loading_Gen_Burst");
		} else if (randomSlate <= 180){
			PlayerPrefs.SetString("slate", "loading_Gen_NewtSleep");
		} else if (randomSlate <= 190){
			PlayerPrefs.SetString("slate", "loading_Gen_Owl");
		} else if (randomSlate <= 200){
			PlayerPrefs.SetString("slate", "loading_Gen_Wings");
		} else if (randomSlate <= 210){
			PlayerPrefs.SetString("slate", "loading_Parrot_King");
		} else {
			PlayerPrefs.SetString("slate", "loading_Parrot_Newt");
		}
		// Must come after the SetString above, because setLevelSlate reads the slate name back
		// from PlayerPrefs rather than taking it as an argument.
		setLevelSlate();
	}
	
	/// <summary>
	/// Clears both the in-memory power flags and their saved PlayerPrefs copies, so a later load
	/// does not bring the powers back. checkPowers runs last so that it sees the cleared values.
	/// </summary>
	void removePowers () {
		canSkyJump = false;
		burstPower = 0f;
		canBurst = false;
		PlayerPrefs.SetInt("canSkyJump", 0);
		PlayerPrefs.SetInt("canBurst", 0);
		checkPowers();
	}
	
	/// <summary>
	/// rescues counts rescues in the current session. In "Parrot World", the Nth rescue (N from 1
	/// to 4) stores the parrot in slot parrotN and marks the saved flag parrotWorldN. In any other
	/// level, the rescue sets a per-level saved flag and then runs the achievement check for that
	/// realm.
	/// </summary>
	void rescue(GameObject parrotGO) {
		parrotSound.pitch = Random.Range(0.9f, 1.1f);
		parrotSound.Play();
		rescues++;
		if(levelName == "Parrot World") {
			if(rescues==1){
				parrot1 = parrotGO;
				// GetInt returns 0 for a key that has never been set, so the first rescue writes
				// 1. A stored value of 1 or more is left untouched.
				if(PlayerPrefs.GetInt("parrotWorld1") < 1){
					PlayerPrefs.SetInt("parrotWorld1", 1);
				}
			} else if(rescues==2){
				parrot2 = parrotGO;
				if(PlayerPrefs.GetInt("parrotWorld2") < 1){
					PlayerPrefs.SetInt("parrotWorld2", 1);
				}
			} else if(rescues==3){
				parrot3 = parrotGO;
				if(PlayerPrefs.GetInt("parrotWorld3") < 1){
					PlayerPrefs.SetInt("parrotWorld3", 1);
				}
			} else if(rescues==4){
				parrot4 = parrotGO;
				if(PlayerPrefs.GetInt("parrotWorld4") < 1){
					PlayerPrefs.SetInt("parrotWorld4", 1);
				}
			}
			// This uses >= rather than ==, so a fifth or later rescue stores no parrot but still
			// calls spawnLevelEnd again.
			if (rescues >= 4) {
				spawnLevelEnd();
			} 
		} else {
			// Runs before the per-level flag is written below. The realm-wide checks further down
			// run after the write, so they see the flag for this level.
			checkWorldAchievement("firstParrot");
			print("non-parrot world resuce. realm: "+realm+" levelNum: "+levelNum);
			
			// The key joins the realm and the level number. For example, realm "Forest" with
			// levelNum 3 gives "Forest3Parrot".
			string paros = realm+levelNum+"Parrot";
			PlayerPrefs.SetInt(paros, 1);
			// The realm names here are matched case-sensitively. Any realm other than these four
			// gets its per-level flag but no realm-wide parrot check.
			if(realm == "Forest") {
				print("in allForestParrots check");
				checkWorldAchievement("allForestParrots");
			} else if(realm == "Clouds") {
				print("in allCloudsParrots check");
				checkWorldAchievement("allCloudsParrots");
			} else if(realm == "Islands") {
				print("in allIslandsParrots check");
				checkWorldAchievement("allIslandsParrots");
			} else if(realm == "Glacier") {
				print("in allGlacierParrots check");
				checkWorldAchievement("allGlacierParrots");
			}
		}
	}
	
	/// <summary>
	/// Counts another attempt at the level and snaps the camera straight to host3P's position, with
	/// no smoothing.
	/// </summary>
	void resetCam () {
		levelAttempts++;
		transform.position = host3P.transform.position;
	}
	
	/// <summary>
	/// Re-enables jumping and clears animState to -1 before asking animateMe for the IDLE
	/// animation.
	/// </summary>
	void resetJump () {
		jumpOK = true;
		animState = -1;
		animateMe(IDLE);
	}
	
	/// <summary>
	/// Sets the respawn point directly. Unlike setLastPlayerPosition below, it plays no spawn-point
	/// sound.
	/// </summary>
	void respawnPos(Vector3 newLPP) {
		lastPlayerPosition = newLPP;
	}
	
	/// <summary>
	/// Moves the "seeker" role to the next stored parrot, cycling 1, 2, 3, 4 and back to 1. Exactly
	/// one of the four gets true and the rest get false. All four parrot slots must already be
	/// filled (see rescue), or SendMessage is called on a null reference.
	/// </summary>
	void rotateSeeker() {
		seekerIndex++;
		// Wraps around: an index of 4 increments to 5, is reset to 1, and parrot1 becomes the
		// seeker.
		if(seekerIndex>4){
			seekerIndex = 1;
		}
		
		if(seekerIndex==1){
			parrot1.SendMessage("seeker", true);
			parrot2.SendMessage("seeker", false);
			parrot3.SendMessage("seeker", false);
			parrot4.SendMessage("seeker", false);
		} else if (seekerIndex==2) {
			parrot1.SendMessage("seeker", false);
			parrot2.SendMessage("seeker", true);
			parrot3.SendMessage("seeker", false);
			parrot4.SendMessage("seeker", false);
		} else if (seekerIndex==3) {
			parrot1.SendMessage("seeker", false);
			parrot2.SendMessage("seeker", false);
			parrot3.SendMessage("seeker", true);
			parrot4.SendMessage("seeker", false);
		} else if (seekerIndex==4) {
			parrot1.SendMessage("seeker", false);
			parrot2.SendMessage("seeker", false);
			parrot3.SendMessage("seeker", false);
			parrot4.SendMessage("seeker", true);
		} else {
			// Reached only when the incremented index is below 1, for example -2 after starting at
			// -3. Resetting to 0 and recursing increments it to 1 and picks parrot1.
			seekerIndex = 0;
			rotateSeeker();
		}
	}

	void setDefaultMaterial()	{
		if(debugMode){
			Debug.Log("function: setDefaultMaterial");
		}
		// Renderer.material returns this renderer's own material instance. The cached reference
		// therefore points at the skin's instance, not at the shared asset.
		defaultMaterial = playerSkin.GetComponent<Renderer>().material;
	}
	
	/// <summary>
	/// The counter and the name list grow together, one per call. Nothing checks for duplicates, so
	/// the same name passed twice is counted twice.
	/// </summary>
	void setWorldAchievement(string name) {
		print("in setWorldAchievement: "+name);
		worldAchievements++;
		worldAchievementNames.Add(name);
	}
	
	void setJumpOK (bool value) {
		jumpOK = value;
	}
	
	void setIsAwake (bool awakeCheck) {
		activated = awakeCheck;
	}
	
	/// <summary>
	/// Both checkpoint setters store the same transform field. They differ only in resetObject:
	/// true here and false in setLastPlayerCheckpointPosition.
	/// </summary>
	void setLastPlayerCheckpointObject(Transform newLPPT) {
		lastPlayerPositionTransform = newLPPT;
		resetObject = true;
	}
	
	void setLastPlayerCheckpointPosition (Transform newLPP) {
		lastPlayerPositionTransform = newLPP;
		resetObject = false;
	}

	/// <summary>
	/// The sound is optional and is skipped when unassigned. The respawn point is updated either
	/// way. The pitch is randomized between 1 and 1.3 so repeated checkpoints do not sound
	/// identical.
	/// </summary>
	void setLastPlayerPosition (Vector3 newLPP) {
		if(spawnPointSound != null){
			spawnPointSound.pitch = Random.Range(1f, 1.3f);
			spawnPointSound.Play();
		}
		lastPlayerPosition = newLPP;
	}
	
	void setLevelSlate () {
		// Builds a Resources path from the saved slate name. For example, "loading_G_Parrot" loads
		// "GUI/loadingScreens/loading_G_Parrot". The as-cast leaves levelSlate null if the asset
		// is absent or is not a Texture2D.
		levelSlate = Resources.Load("GUI/loadingScreens/" + PlayerPrefs.GetString("slate")) as Texture2D;
	}
	
	/// <summary>
	/// Rebuilds the three UI string arrays for the language code at
	/// localizations[currentLocalization]. If the code matches none of the branches, the arrays
	/// keep whatever they held before. The arrays are positional: text is picked by index, so every
	/// language must keep the same order and length.
	/// </summary>
	internal void setLocalizations() {
		if (localizations[currentLocalization] == "EN")
		{
			// Badge titles, five per group: general first, then Forest, Clouds, Islands and
			// Glacier, for 25 in all. Index i here belongs to the same badge as index i in
			// badgesNames.
			badgesLocalizations = new string[] {
				"First Parrot",
				"Parrot World",
				"First Outfit",
				"All Outfits",
				"All Elders",
				
				"Forest Awake",
				"Forest Parrots",
				"Forest Wand",
				"Forest Outfits",
				"Rite of Passage",
				
				"Clouds Awake",
				"Clouds Parrots",
				"Clouds Wand",
				"Clouds Outfits",
				"Clouds Elder",
				
				"Islands Awake",
				"Islands Parrots",
				"Islands Wand",
				"Islands Outfits",
				"Islands Elder",
				
				"Glacier Awake",
				"Glacier Parrots",
				"Glacier Wand",
				"Glacier Outfits",
				"Glacier Elder"
			};
			
			// Display names for the same 25 badges, in the same order as badgesLocalizations
			// directly above.
			badgesNames = new string[] {
				"Bird Watcher",
				"Aviary Savior",
				"Looking Good",
				"Full Closet",
				"Full House",
				
				"Leaves Changing",
				"Perches",
				"Branching Out",
				"Ready for Camping",
				"Aced the Test",
				
				"Head in the Clouds",
				"High in the Clouds",
				"Magic on Cloud 9",
				"Ready to Party",
				"Floating in Style",
				
				"Sea Breeze",
				"Tropical Birds",
				"Hot Rod",
				"Ready for the Beach",
				"Living Lava",
				
				"Tundra Time",
				"Above the Ice",
				"Ice Cold",
				"Ready for Winter",
				"Polar Vortex"
			};
			
			// Menu and results-screen text, 29 entries. Inserting or reordering an entry shifts
			// every label after it, so a change must be made at the same index in every language
			// block.
			mainMenuLocalizations = new string[]{
				"No",
				"Yes",
				"Main Menu",
				"Replay",
				"Continue",
				"complete in",
				"Awoken",
				"100% Awoken",
				"No Rescues",
				"Parrot Found",
				"All Notes",
				"Perfect Run",
				"Badge Unlocked",
				"touch to",
				"Controls",
				"Badges",
				"Back to Map",
				"Pause",
				"Invert",
				"Sensitivity",
				"Back",
				"Low",
				"Med",
				"Max",
				"Auto",
				"Manual",
				"All",
				"Play",
				"Time"
			};
		} else if (localizations[currentLocalization] == "ES") {
			// Like every language branch, this assigns all three arrays. A new language needs a
			// branch that does the same, in the same order.
			badgesLocalizations = new string[] {
				"Primer Pájaro",
				"Mundo de Pájaros",
				"Primer Color",
				"Todas las Ropas",
				"Jerarcas Libres",
				
				"Bosque Despierto",
				"Pájaros de Bosque",
				"Barita de Bosque",
				"Ropas de Bosque",
				"Pasaste el Examen",
				
				"Cielos Despiertos",
				"Pájaros Celestes",
				"Barita Celeste",
				"Ropas Celestes",
				"Jerarca Celeste",
				
				"Islas Despiertas",
				"Pájaros de Islas",
				"Barita Tropical",
				"Ropas Tropicales",
				"Jerarca Tropical",
				
				"Glaciar Despierto",
				"Pájaros Glaciales",
				"Barita Glacial",
				"Ropas Glaciales",
				"Jerarca Glacial"
			};
			
			badgesNames = new string[] {
				"Buscador de Pájaros",
				"Salvador de Aves",
				"¡Te Ves Bien!",
				"Closet Lleno",
				"Casa Llena",
				
				"Hojas de Colores",
				"Palo de Rama",
				"Ramas del Camino",
				"¡Vamos a Acampar!",
				"Como un Az!",
				
				"Andas en las Nubes",
				"Volando Sobre Nubes",
				"Nubes Mágicas",
				"¡Vamos a la Fiesta!",
				"Flotando con Estilo",
				
				"Brisa Tropical",
				"Pájaros Tropicales",
				"¡Que Calorón!",
				"¡Vamos a la Playa!",
				"Lava Viviente",
				
				"¡Arriba la Tundra!",
				"Sobre el Hielo",
				"¡Frio, Andas Frio!",
				"¡Bienvenido al Frio!",
				"Vortex Polar"
			};
			
			mainMenuLocalizations = new string[]{
				"No",
				"Si",
				"Menú Principal",
				"Reiniciar Nivel",
				"Continuar",
				"Despierto",
				"completo",
				"100% Despierto",
				"No Rescates",
				"Pájaro Descubierto",
				"Todas Las Notas",
				"Nivel Perfecto",
				"Trofeo Descubierto",
				"toca para",
				"Controles",
				"Trofeos",
				"Regreso al Mapa",
				"Pausa",
				"Cam Invert",
				"Sensitividad",
				"Atrás",
				"Bajo",
				"Med",
				"Max",
				"Auto",
				"Manual",
				"Todo",
				"Jugar",
				"Tiempo"
			};
		} else if (localizations[currentLocalization] == "FR") {
			badgesLocalizations = new string[] {
				"Premier Perroquet",
				"Monde des Perroquets",
				"Première Tenue",
				"Toutes les Tenues",
				"Tous les Sages",
				
				"Forêt Réveillée",
				"Perroquets de la Forêt",
				"Baguette de la Forêt",
				"Vêtements de la Forêt",
				"Rite de Passage",
				
				"Nuages Réveillés",
				"Perroquets des Nuages",
				"Baguette des Nuages",
				"Vêtements des Nuages",
				"Sage des Nuages",
				
				"Îles Réveillées",
				"Perroquets des Îles",
				"Baguette des Îles",
				"Vêtements des Îles",
				"Sage des Îles",
				
				"Glacier Réveillé",
				"Perroquets du Glacier",
				"Baguette du Glacier",
				"Vêtements du Glacier",
				"Sage du Glacier"
			};
			
			badgesNames = new string[] {
				"Chercheur de perroquet",
				"Sauveur d'Oiseaux",
				"Bonne Mine",
				"Armoire pleine",
				"Maison pleine",
				
				"Premiers Bourgeons",
				"Perchoirs",
				"Plus de Branches",
				"Prêt pour le camping",
				"T’es un As",
				
				"La tête dans les nuages",
				"Haut dans les airs",
				"Nuages magiques",
				"Prêt pour la fête",
				"Flotter avec Style",
				
				"Brise Marine",
				"Oiseaux tropicaux",
				"Quelle Chaleur!",
				"On va à la plage!",
				"Lave Vivante",
				
				"Temps de Toundra",
				"Sur la glace",
				"Glaçon",
				"L'hiver vient",
				"Vortex Polaire"
			};
			
			mainMenuLocalizations = new string[]{
				"Non",
				"Oui",
				"Menu principal",
				"Rejouer",
				"Continuer",
				"Completer",
				"Réveillé",
				"100% Complete",
				"Pas de sauvegarde",
				"Perroquet trouvé",
				"Toutes les notes",
				"Niveau parfait",
				"Badge déverouillé",
				"toucher pour",
				"Controles",
				"Badges",
				"Retour à la carte",
				"Pause",
				"Vis. Inverée",
				"Délicatesse",
				"Retour",
				"Bas",
				"Moy",
				"Max",
				"Auto",
				"Manuel",
				"Tout",
				"Jouer",
				"Temps"
			};
		} else if (localizations[currentLocalization] == "IT") {
			badgesLocalizations = new string[] {
				"Primo Pappagallo",
				"Mondo dei Pappagalli",
				"Primo Vestito",
				"Tutti i Vestiti",
				"Tutti i Saggi",
				
				"Foresta Risvegliata",
				"Pappagalli della Foresta",
				"Bacchetta della Foresta",
				"Vestito della Foresta",
				"Rito del Passaggio",
				
				"Nuvole Risvegliate",
				"Pappagalli delle Nuvole",
				"Bacchetta delle Nuvole",
				"Vestito delle Nuvole",
				"Saggio delle Nuvole",
				
				"Isole Risvegliate",
				"Pappagalli delle Isole",
				"Bacchetta delle Isole",
				"Vestito delle Isole",
				"Saggio delle Isole",
				
				"Ghiacciaio Risvegliato",
				"Pappagalli del Ghiacciaio",
				"Bacchetta del Ghiacciaio",
				"Vestito del Ghiacciaio",
				"Saggio del Ghiacciaio"
			};
			
			badgesNames = new string[] {
				"Guarda-Uccelli",
				"Salvatore di Uccelli",
				"Ti sta bene",
				"Guardaroba Completo",
				"Casa Piena",
				
				"Primi Germogli",
				"Appollaiati",
				"Bastone del Cammino",
				"Pronto per campeggiare",
				"Sei un Asso",
				
				"In Testa alle Nuvole",
				"Alto sulle Nuvole",
				"Nubi Magiche",
				"Pronto per una Festa",
				"Galleggiando con Stile",
				
				"Goditi la Brezza Marina",
				"Uccelli Tropicali",
				"Bacchetta Calda",
				"Pronti per la Spiaggia",
				"Lava Viva",
				
				"Arriva la Tundra",
				"Sopra il Ghiaccio",
				"Ghiaccio Freddo",
				"Pronti per l\"Inverno",
				"Vento Polare"
			};
			
			mainMenuLocalizations = new string[]{
				"No",
				"Si",
				"Menù Principale",
				"Ripeti",
				"Continua",
				"Completato",
				"Risvegliato",
				"100% Risvegliato",
				"Nessun Salvataggio",
				"Pappagallo Trovato",
				"Tutte le Note",
				"Eccellente",
				"Medaglie Sbloccate",
				"Tocca Qui",
				"Controlli",
				"Medaglie",
				"Ritorna alla Mappa",
				"Pausa",
				"Inverti Visuale",
				"Sensibilità",
				"Indietro",
				"Basso",
				"Medio",
				"Max",
				"Auto",
				"Manuale",
				"Tutto",
				"Gioca",
				"Tempo"
			};
		} else if (localizations[currentLocalization] == "NL") {
			badgesLocalizations = new string[] {
				"Eerste Papegaai",
				"Papegaaien Wereld",
				"Eerste Uitrusting",
				"Alle Uitrustingen",
				"Alle Oudersten",
				
				"Bos Wakker",
				"Bos Papegaaien",
				"Bos Toverstaf",
				"Bos Uitrustingen",
				"Overgangsritueel",
				
				"Wolken Wakker",
				"Wolken Papegaaien",
				"Wolken Toverstaf",
				"Wolken Uitrustingen",
				"Wolken Ouderste",
				
				"Eilanden Wakker",
				"Eilanden Papegaaien",
				"Eilanden Toverstaf",
				"Eilanden Uitrustingen",
				"Eilander Ouderste",
				
				"Gletsjer Wakker",
				"Gletsjer Papegaaien",
				"Gletsjer Toverstaf",
				"Gletsjer Uitrustingen",
				"Gletsjer Ouderste"
			};
			
			badgesNames = new string[] {
				"Vogelaar",
				"Volière Redder",
				"Ziet Er Goed Uit",
				"Volle Kast",
				"Vol Huis",
				
				"Bladeren Veranderen",
				"Takken",
				"Vertakken",
				"Klaar Om Te Kamperen",
				"Met Vlag en Wimpel Geslaagd",
				
				"Hoofd In De Wolken",
				"Hoog in de Wolken",
				"Magie in de Negende Hemel",
				"Klaar voor een feestje",
				"Zweven in Stijl",
				
				"Genieten van de Zeebries",
				"Tropische Vogels",
				"Hete Staaf",
				"Klaar voor het Strand",
				"Levende Lava",
				
				"Toendra Tijd",
				"Boven het IJs",
				"IJskoud",
				"Klaar voor Winter",
				"Polaire Vortex"
			};
			
			mainMenuLocalizations = new string[]{
				"Nee",
				"Ja",
				"Hoofdmenu",
				"Herhaling",
				"Doorgaan",
				"Klaar in",
				"Ontwaken",
				"100% Ontwaken",
				"Geen Reddingen",
				"Papegaai Gevonden",
				"Alle Muzieknoten",
				"Perfect",
				"Insigne Vrijgespeeld",
				"raak aan om",
				"Besturing",
				"Insignes",
				"Terug naar Kaart",
				"Pauze",
				"Omdraaien",
				"Gevoeligheid",
				"Terug",
				"Laag",
				"Middel",
				"Maximaal",
				"Automatisch",
				"Handmatig",
				"Alle",
				"Speel",
				"Tijd"
			};
		} else if (localizations[currentLocalization] == "DE") {
			badgesLocalizations = new string[] {
				"Erster Papagei",
				"Reich der Papageien",
				"Erstes Outfit",
				"Alle Outfits",
				"Alle Weisen",
				
				"Waldreich erweckt",
				"Papageien des Waldes",
				"Stab des Waldes",
				"Outfits des Waldes",
				"Erwachsenwerden",
				
				"Wolkenreich erweckt",
				"Papageien der Wolken",
				"Stab des Wolkenreichs",
				"Outfit der Wolken",
				"Weiser der Wolken",
				
				"Inselreich erweckt",
				"Papageien der Inseln",
				"Stab der Inseln",
				"Outfit der Inseln",
				"Weiser der Inseln",
				
				"Gletscherreich erweckt",
				"Papageien der Gletscher",
				"Stab des Gletscherreichs",
				"Outfits der Gletscher",
				"Weiser der Gletscher"
			};
			
			badgesNames = new string[] {
				"Alle Vögel sind schon da",
				"Vogelhausbeschützer",
				"Du siehst aber chick aus",
				"Kleider machen Leute",
				"Vollversammlung",
				
				"Buntes Laub",
				"So viele Zweige",
				"Noch ein Zweig?",
				"Waldspaziergang",
				"Test mit Bravour gemeistert",
				
				"Über den Wolken",
				"Die fallen gleich aus allen Wolken",
				"Wie auf Wolke 7",
				"Zeit zum Feiern!",
				"Völlig schwerelos",
				
				"Sanfte Brise",
				"Bunte Federn",
				"Urlaubsandenken",
				"Urlaubsreif",
				"Lebendes Lava",
				
				"Eine neue Eiszeit",
				"Ist euch nicht kalt?",
				"Eis am Stiel",
				"Ich bin ein Schneemann!",
				"Eisskulptur"
			};
			
			mainMenuLocalizations = new string[]{
				"Nein",
				"Ja",
				"Hauptmenü",
				"Erneut spielen",
				"Weitermachen",
				"Komplett",
				"Erweckt",
				"100% Réveillé",
				"Ohne Rettung",
				"Papagei gefunden",
				"Sämtliche Notizen",
				"Perfekt gemeistert",
				"Errungenschaft freigeschaltend",
				"berühren",
				"Steuerung",
				"Errungenschaften",
				"Zurück zur Karte",
				"Pause",
				"Invertieren",
				"Empfindlichkeit",
				"Zurück",
				"Gering",
				"Mittel",
				"Maximal",
				"Auto",
				"Manuell",
				"Alle",
				"Spielen",
				"Zeit"
			};
		} else if (localizations[currentLocalization] == "PR") {
			badgesLocalizations = new string[] {
				"Primeiro Papagaio",
				"Mundo Papagaio",
				"Primeiro Fato",
				"Todos os Fatos",
				"Todos os Anciões",
				
				"Floresta Acordada",
				"Papagaios Florestais",
				"Varinha da Floresta",
				"Fatos da Floersta",
				"Ritual de Passagem",
				
				"Despertar das Nuvens",
				"Papagaios das Nuvens",
				"Varinha das Nuvens",
				"Fatos das Nuvens",
				"Ancião das Nuvens",
				
				"Desperdar das Ilhas",
				"Papagaios das Ilhas",
				"Varinha da Ilha",
				"Fatos das Ilhas",
				"Ancião das Ilhas",
				
				"Despertar Glaciar",
				"Papagaios Glaciares",
				"Varinha Glaciar",
				"Fatos Glaciares",
				"Ancião Glaciar"
			};
			
			badgesNames = new string[] {
				"Apanhador de Passaros",
				"Salvador Aviário",
				"Estiloso",
				"Guarda-roupa Cheio",
				"Casa Cheia",
				
				"Mudança de Folhas",
				"Ramos",
				"Ramificação",
				"Pronto para Acampar",
				"Um Às no Teste",
				
				"Cabeça nas Nuvens",
				"Alto nas Nuvens",
				"Magia na Nuvem 9",
				"Pronto para a Festa",
				"Flutuando em Estilo",
				
				"Brisa do Mar",
				"Pássaros Tropicais",
				"Vara Quente",
				"Pronto para a Praia!",
				"Lava Viva",
				
				"Hora da Tundra ",
				"Por cima do Gelo",
				"Frio Glaciar",
				"Pronto para o Inverno",
				"Vortex Polar"
			};
			
			mainMenuLocalizations = new string[]{
				"Não",
				"Sim",
				"Menu Principal",
				"Replay",
				"Continuar",
				"Despertado",
				"Completo",
				"100% Despertado",
				"Sem Salvação",
				"Papagaio Encontrado",
				"Todas as Notas",
				"Nivel Perfeito",
				"Crachá Desbloqueado",
				"Toca para",
				"Controlos",
				"Crachás",
				"Voltar ao Mapa",
				"Pausa",
				"Inverter",
				"Sensibilidade",
				"Trás",
				"Baixo",
				"Médio",
				"Máximo",
				"Auto",
				"Manual",
				"Tudo",
				"Jogar",
				"Tempo"
			};
		} else if (localizations[currentLocalization] == "JP") {
			badgesLocalizations = new string[] {
				"First Parrot",
				"Parrot World",
				"First Outfit",
				"All Outfits",
				"All Elders",
				
				"Forest Awake",
				"Forest Parrots",
				"Forest Wand",
				"Forest Outfits",
				"Rite of Passage",
				
				"Clouds Awake",
				"Clouds Parrots",
				"Clouds Wand",
				"Clouds Outfits",
				"Clouds Elder",
				
				"Islands Awake",
				"Islands Parrots",
				"Islands Wand",
				"Islands Outfits",
				"Islands Elder",
				
				"Glacier Awake",
				"Glacier Parrots",
				"Glacier Wand",
				"Glacier Outfits",
				"Glacier Elder"
			};
			
			badgesNames = new string[] {
				"Bird Watcher",
				"Aviary Savior",
				"Looking Good",
				"Full Closet",
				"Full House",
				
				"Leaves Changing",
				"Pearches",
				"Branching Out",
				"Camping Ready",
				"Aced the Test",
				
				"Head in the Clouds",
				"High in the Clouds",
				"Magic on Cloud 9",
				"Ready to Party",
				"Floating in Style",
				
				"Enjoying a Sea Breeze",
				"Tropical Birds",
				"Hot Rod",
				"Ready for the Beach",
				"Living Lava",
				
				"Tundra Time",
				"Above the Ice",
				"Ice Cold",
				"Ready for Winter",
				"Polar Vortex"
			};
			
			mainMenuLocalizations = new string[]{
				"No",
				"Yes",
				"Main Menu",
				"Replay",
				"Continue",
				"Awoken",
				"completed",
				"100% Réveillé",
				"No Falls",
				"Parrot Rescued",
				"All Notes Found",
				"Perfect Run",
				"Achievement Unlocked",
				"touch to",
				"Controls",
				"Badges",
				"Back to Map",
				"Pause",
				"Invert",
				"Sensitivity",
				"Back",
				"Low",
				"Med",
				"Max",
				"Default",
				"FPS",
				"All",
				"Play",
				"Time"
			};
		}
	}

	/// <summary>
	/// Puts the player on the map at the marker for the last level played: for example, a saved
	/// "Forest3" moves it to the object named "Forest3Pos". When no level has been stored,
	/// GetString returns an empty string and the player keeps its scene position.
	/// </summary>
	void setMapStartPosition () {
		string loadLastLevel = PlayerPrefs.GetString("lastLevel");
		if(loadLastLevel != string.Empty) {
			string levelPos = loadLastLevel + "Pos";
			// GameObject.Find returns null when no object has that name, so the scene must contain
			// a matching "Pos" marker for every level name that can be saved.
			playerObject.transform.position = GameObject.Find(levelPos).transform.position;
			playerObject.transform.rotation = GameObject.Find(levelPos).transform.rotation;
			// Turns the camera spinner to the player's new facing, so the view starts behind the
			// player and not at its old angle.
			camSpinner.transform.rotation = playerObject.transform.rotation;
		}
	}

	/// <summary>
	/// In an ice world, calls are ignored and onIce keeps its current value. Elsewhere it follows
	/// the argument.
	/// </summary>
	void setOnIce (bool iceNow) {
		if(!iceWorld){
			onIce = iceNow;
		}
	}

	/// <summary>
	/// The "Parrot" realm uses one fixed skin. Any other realm loads six textures named realm plus
	/// "_basic0" to "_basic5" and picks one by activePlayerLevel. For example, realm "Forest" at
	/// level 3 gets "playerTextures/Forest_basic3". A missing resource is assigned as a null
	/// texture.
	/// </summary>
	void setPlayerTextures () {
		Texture2D parrotTexture = null;
		Texture2D tex0 = null;
		Texture2D tex1 = null;
		Texture2D tex2 = null;
		Texture2D tex3 = null;
		Texture2D tex4 = null;
		Texture2D tex5 = null;
		Texture2D setTexture = null;
		
		if(realm == "Parrot"){
			parrotTexture = Resources.Load("playerTextures/Parrot") as Texture2D;
		} else if(tex0 == null) {
			tex0 = Resources.Load("playerTextures/"+realm+"_basic0") as Texture2D;
			tex1 = Resources.Load("playerTextures/"+realm+"_basic1") as Texture2D;
			tex2 = Resources.Load("playerTextures/"+realm+"_basic2") as Texture2D;
			tex3 = Resources.Load("playerTextures/"+realm+"_basic3") as Texture2D;
			tex4 = Resources.Load("playerTextures/"+realm+"_basic4") as Texture2D;
			tex5 = Resources.Load("playerTextures/"+realm+"_basic5") as Texture2D;
		}
		
		string levelString = realm+"Level";
		int playerLevel = activePlayerLevel;
		// Any level outside 1 to 5, such as 0, -1 or 7, falls back to the basic0 texture.
		if(playerLevel<1){
			playerLevel = 0;
		} else if(playerLevel>5){
			playerLevel = 0;
		}
		
		if(realm == "Parrot"){
			setTexture = parrotTexture;
		} else if(playerLevel == 1) {
			setTexture = tex1;
		} else if(playerLevel == 2) {
			setTexture = tex2;
		} else if(playerLevel == 3) {
			setTexture = tex3;
		} else if(playerLevel == 4) {
			setTexture = tex4;
		} else if(playerLevel == 5) {
			setTexture = tex5;
		} else {
			setTexture = tex0;
		}
		// Writing through .material changes only this renderer's instance, the same one
		// setDefaultMaterial caches.
		playerSkin.GetComponent<Renderer>().material.mainTexture = setTexture;
	}
	
	/// <summary>
	/// A positive disruption turns the screen into an effect view: burst power is zeroed, sun
	/// shafts are turned off, edge detection, desaturation and vignette are applied, and sound is
	/// lowered. Zero or less removes these effects and restores the saved volume. For example,
	/// disruption 0.3 gives edges-only 0.2, saturation 0.7, vignette intensity 2.7, and volume at
	/// 0.6 of the saved level.
	/// </summary>
	void setDisruption(float disruption) {
		if(disruption > 0) {
			// The drum centre is optional. It is only told to drop its burst power when one is
			// assigned.
			if(newDrumCenter != null){
	   			newDrumCenter.SendMessage("setBurstPower", 0f);
	   		}
			if(sunShaftsComponent.enabled) {
				sunShaftsComponent.enabled = false;
			}			
			edgeDetectionComponent.enabled = true;
			edgeDetectionComponent.SendMessage("setEdgesOnly", (disruption * 2f / 3f));//picked this number arbitrarily on a whim that made it seem right
			
			colorCorrectionCurvesComponent.SendMessage("setSaturation", 1-disruption);
			
			vignetteAndChromaticAberrationComponent.enabled = true;
			vignetteAndChromaticAberrationComponent.SendMessage("setIntensity", (disruption * 9.0f));
			
			// The listener volume read here is overwritten by the saved "volume" preference.
			// Scaling therefore always starts from the stored level, so repeated calls do not
			// compound the reduction. GetFloat returns 0 when the key is unset, which mutes sound.
			float newVolume = AudioListener.volume;
			newVolume = PlayerPrefs.GetFloat("volume");
			float setVol = newVolume * (0.9f - disruption);
			AudioListener.volume = setVol;
			// Records whether the disrupted state is active (0) or cleared (1), so other code
			// reading this key after a reload sees it.
			PlayerPrefs.SetInt("wakeDeactivated", 0);
		} else {
			edgeDetectionComponent.enabled = false;
			colorCorrectionCurvesComponent.SendMessage("setSaturation", 1f);
			
			vignetteAndChromaticAberrationComponent.enabled = false;
			
			float newVolume = AudioListener.volume;
			newVolume = PlayerPrefs.GetFloat("volume");
			AudioListener.volume = newVolume;
			PlayerPrefs.SetInt("wakeDeactivated", 1);
		}
	}
	
	/// <summary>
	/// A general message and a map level name are never shown together. Setting either one clears
	/// the other.
	/// </summary>
	void setGeneralMessage(string newGeneralMessage) {
		generalMessage = newGeneralMessage;
		mapLevelName = string.Empty;
	}
	
	void setMapLevelName (string newLevName) {
		generalMessage = string.Empty;
		mapLevelName = newLevName;
	}
	
	/// <summary>
	/// Any positive count sets the flag. Zero or a negative value clears it.
	/// </summary>
	void setMapLevelParrot (int newLevPar) {
		if(newLevPar>0){
			mapLevelParrot = true;
		} else {
			mapLevelParrot = false;
		}
	}
	
	void setMapLevelPercentage (float newLevPerc) {
		mapLevelPercentage = newLevPerc;
	}
	
	void setMapLevelTime (float newLevTime) {
		mapLevelTime = newLevTime;
	}

	/// <summary>
	/// Stores the realm and forwards it to the player object. Only "clouds", "glacier" and
	/// "islands" (matched case-sensitively) switch the sky: the matching cylinder is told
	/// "itIsMyTime" and the other three "myTimeisOver". Any other value changes no cylinder. All
	/// four cylinders must exist in the scene, because GameObject.Find returns null for a missing
	/// name.
	/// </summary>
	void setRealm (string newRealm) {
		realm = newRealm;
		playerObject.SendMessage("setRealm", newRealm);
		if(newRealm == "clouds"){
			GameObject.Find("sky_cylinder_clouds").SendMessage("itIsMyTime");
			GameObject.Find("sky_cylinder_glacier").SendMessage("myTimeisOver");
			GameObject.Find("sky_cylinder_islands").SendMessage("myTimeisOver");
			GameObject.Find("sky_cylinder_forest").SendMessage("myTimeisOver");
		} else if(newRealm == "glacier"){
			GameObject.Find("sky_cylinder_clouds").SendMessage("myTimeisOver");
			GameObject.Find("sky_cylinder_glacier").SendMessage("itIsMyTime");
			GameObject.Find("sky_cylinder_islands").SendMessage("myTimeisOver");
			GameObject.Find("sky_cylinder_forest").SendMessage("myTimeisOver");
		} else if(newRealm == "islands"){
			GameObject.Find("sky_cylinder_clouds").SendMessage("myTimeisOver");
			GameObject.Find("sky_cylinder_glacier").SendMessage("myTimeisOver");
			GameObject.Find("sky_cylinder_islands").SendMessage("itIsMyTime");
			GameObject.Find("sky_cylinder_forest").SendMessage("myTimeisOver");
		}
	}
}
