/*
 * Stand-in for the Windows library kernel32, for running the program under Mono on Linux.
 * Only the calls the program makes, answered from the process's locale (LANG, LC_ALL, ...):
 * the user's nation is the locale's country, given by its ISO 3166 numeric code, and
 * GetGeoInfo gives that country's ISO 3166 three-letter code.
 */
#define _GNU_SOURCE
#include <langinfo.h>
#include <locale.h>
#include <stdint.h>
#include <string.h>

#define GEOCLASS_NATION 16
#define GEO_ISO3 5

static locale_t user_locale(void)
{
	static locale_t loc = 0;
	if (!loc)
		loc = newlocale(LC_ALL_MASK, "", 0);
	if (!loc)
		loc = newlocale(LC_ALL_MASK, "C", 0);
	return loc;
}

int GetUserGeoID(int geoClass)
{
	if (geoClass != GEOCLASS_NATION)
		return -1; /* GEOID_NOT_AVAILABLE */
	int num = (int)(intptr_t)nl_langinfo_l(_NL_ADDRESS_COUNTRY_NUM, user_locale());
	return num > 0 ? num : -1;
}

/* The language of the locale as a Windows language ID: primary language in the low ten bits,
 * SUBLANG_DEFAULT above them; 0x0400 (LOCALE_USER_DEFAULT) where the locale names none. */
int GetUserDefaultLCID(void)
{
	static const struct { const char *iso; int id; } langs[] = {
		{ "ar", 0x01 }, { "de", 0x07 }, { "el", 0x08 }, { "en", 0x09 }, { "es", 0x0a },
		{ "fr", 0x0c }, { "he", 0x0d }, { "it", 0x10 }, { "ja", 0x11 }, { "ko", 0x12 },
		{ "nl", 0x13 }, { "pl", 0x15 }, { "pt", 0x16 }, { "ru", 0x19 }, { "sv", 0x1d },
		{ "tr", 0x1f }, { "zh", 0x04 },
	};
	const char *iso = nl_langinfo_l(_NL_ADDRESS_LANG_AB, user_locale());
	for (size_t i = 0; iso && i < sizeof(langs) / sizeof(langs[0]); i++)
		if (strcmp(iso, langs[i].iso) == 0)
			return (1 << 10) | langs[i].id;
	return 0x0400;
}

/* Writes UTF-16 text, as the Unicode variant does; returns the characters written with the
 * terminator, or 0 when there is nothing to tell or no room. */
int GetGeoInfoW(int location, int geoType, uint16_t *data, int cchData, int langId)
{
	(void)langId;
	if (geoType != GEO_ISO3 || location != GetUserGeoID(GEOCLASS_NATION))
		return 0;
	const char *iso3 = nl_langinfo_l(_NL_ADDRESS_COUNTRY_AB3, user_locale());
	int len = iso3 ? (int)strlen(iso3) : 0;
	if (len == 0 || !data || cchData < len + 1)
		return 0;
	for (int i = 0; i <= len; i++)
		data[i] = (uint16_t)(unsigned char)iso3[i];
	return len + 1;
}
