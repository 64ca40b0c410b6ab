/* Stand-in for the iOS app's own _openMoreGames, which is not rebuilt: says the window opened. */
#include <stdio.h>

void _openMoreGames(void)
{
    puts("MoreGames - more games window opened");
    fflush(stdout);
}
