/// <summary>
/// Static holder of string constants used as names. Each constant's value equals its identifier,
/// except Farfetch, whose value adds an apostrophe and a trailing d. Nidoran and Nidoran_m are
/// separate constants with distinct values. Because these are const, their values are compiled into
/// each using assembly, so changing one needs those assemblies rebuilt.
/// </summary>
public static class PokemonClass
{
	public const string Bulbasaur = "Bulbasaur";

	public const string Ivysaur = "Ivysaur";

	public const string Venusaur = "Venusaur";

	public const string Charmander = "Charmander";

	public const string Charmeleon = "Charmeleon";

	public const string Charizard = "Charizard";

	public const string Squirtle = "Squirtle";

	public const string Wartortle = "Wartortle";

	public const string Blastoise = "Blastoise";

	public const string Pidgey = "Pidgey";

	public const string Pidgeotto = "Pidgeotto";

	public const string Pidgeot = "Pidgeot";

	public const string Caterpie = "Caterpie";

	public const string Metapod = "Metapod";

	public const string Butterfree = "Butterfree";

	public const string Weedle = "Weedle";

	public const string Kakuna = "Kakuna";

	public const string Beedrill = "Beedrill";

	public const string Rattata = "Rattata";

	public const string Raticate = "Raticate";

	public const string Spearow = "Spearow";

	public const string Fearow = "Fearow";

	public const string Ekans = "Ekans";

	public const string Arbok = "Arbok";

	public const string Pikachu = "Pikachu";

	public const string Raichu = "Raichu";

	public const string Sandshrew = "Sandshrew";

	public const string Sandslash = "Sandslash";

	public const string Nidoran = "Nidoran";

	public const string Nidorina = "Nidorina";

	public const string Nidoqueen = "Nidoqueen";

	public const string Nidoran_m = "Nidoran_m";

	public const string Nidorino = "Nidorino";

	public const string Nidoking = "Nidoking";

	public const string Clefairy = "Clefairy";

	public const string Clefable = "Clefable";

	public const string Vulpix = "Vulpix";

	public const string Ninetales = "Ninetales";

	public const string Jigglypuff = "Jigglypuff";

	public const string Wigglytuff = "Wigglytuff";

	public const string Zubat = "Zubat";

	public const string Golbat = "Golbat";

	public const string Oddish = "Oddish";

	public const string Gloom = "Gloom";

	public const string Vileplume = "Vileplume";

	public const string Paras = "Paras";

	public const string Parasect = "Parasect";

	public const string Venonat = "Venonat";

	public const string Venomoth = "Venomoth";

	public const string Diglett = "Diglett";

	public const string Dugtrio = "Dugtrio";

	public const string Meowth = "Meowth";

	public const string Persian = "Persian";

	public const string Psyduck = "Psyduck";

	public const string Golduck = "Golduck";

	public const string Mankey = "Mankey";

	public const string Primeape = "Primeape";

	public const string Growlithe = "Growlithe";

	public const string Arcanine = "Arcanine";

	public const string Poliwag = "Poliwag";

	public const string Poliwhirl = "Poliwhirl";

	public const string Poliwrath = "Poliwrath";

	public const string Abra = "Abra";

	public const string Kadabra = "Kadabra";

	public const string Alakazam = "Alakazam";

	public const string Machop = "Machop";

	public const string Machoke = "Machoke";

	public const string Machamp = "Machamp";

	public const string Bellsprout = "Bellsprout";

	public const string Weepinbell = "Weepinbell";

	public const string Victreebel = "Victreebel";

	public const string Tentacool = "Tentacool";

	public const string Tentacruel = "Tentacruel";

	public const string Geodude = "Geodude";

	public const string Graveler = "Graveler";

	public const string Golem = "Golem";

	public const string Ponyta = "Ponyta";

	public const string Rapidash = "Rapidash";

	public const string Slowpoke = "Slowpoke";

	public const string Slowbro = "Slowbro";

	public const string Magnemite = "Magnemite";

	public const string Magnetron = "Magnetron";

	public const string Farfetch = "Farfetch'd";

	public const string Doduo = "Doduo";

	public const string Dodrio = "Dodrio";

	public const string Seel = "Seel";

	public const string Dewgong = "Dewgong";

	public const string Grimer = "Grimer";

	public const string Muk = "Muk";

	public const string Shellder = "Shellder";

	public const string Cloyster = "Cloyster";

	public const string Gastly = "Gastly";

	public const string Hunter = "Hunter";

	public const string Gengar = "Gengar";

	public const string Onix = "Onix";

	public const string Drowzee = "Drowzee";

	public const string Hypno = "Hypno";

	public const string Krabby = "Krabby";

	public const string Kingler = "Kingler";

	public const string Voltorb = "Voltorb";

	public const string Electrode = "Electrode";

	public const string Exeggcute = "Exeggcute";

	public const string Exeggutor = "Exeggutor";

	public const string Cubone = "Cubone";

	public const string Marowak = "Marowak";

	public const string Hitmonlee = "Hitmonlee";

	public const string Hitmonchan = "Hitmonchan";

	public const string Lickitung = "Lickitung";

	public const string Koffing = "Koffing";

	public const string Weezing = "Weezing";

	public const string Rhyhorn = "Rhyhorn";

	public const string Rhydon = "Rhydon";

	public const string Chansey = "Chansey";

	public const string Tangela = "Tangela";

	public const string Kangaskhan = "Kangaskhan";

	public const string Horsea = "Horsea";

	public const string Seadra = "Seadra";

	public const string Goldeen = "Goldeen";

	public const string Seaking = "Seaking";

	public const string Staryu = "Staryu";

	public const string Starmie = "Starmie";

	public const string MrMime = "MrMime";

	public const string Scyther = "Scyther";

	public const string Jynx = "Jynx";

	public const string Electabuzz = "Electabuzz";

	public const string Magmar = "Magmar";

	public const string Pinsir = "Pinsir";

	public const string Tauros = "Tauros";

	public const string Magikarp = "Magikarp";

	public const string Gyarados = "Gyarados";

	public const string Lapras = "Lapras";

	public const string Ditto = "Ditto";

	public const string Eevee = "Eevee";

	public const string Vaporeon = "Vaporeon";

	public const string Joltean = "Joltean";

	public const string Flareon = "Flareon";

	public const string Porygon = "Porygon";

	public const string Omanyte = "Omanyte";

	public const string Omastar = "Omastar";

	public const string Kabuto = "Kabuto";

	public const string Kabutops = "Kabutops";

	public const string Aerodactyl = "Aerodactyl";

	public const string Snorlax = "Snorlax";

	public const string Articuno = "Articuno";

	public const string Zapdos = "Zapdos";

	public const string Moltres = "Moltres";

	public const string Dratini = "Dratini";

	public const string Dragonair = "Dragonair";

	public const string Dragonite = "Dragonite";

	public const string Mewtwo = "Mewtwo";

	public const string Mew = "Mew";

	public const string Lugia = "Lugia";

	public const string HoOh = "HoOh";

	public const string Deoxys = "Deoxys";
}
