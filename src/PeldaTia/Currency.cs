/*
 * Lists the wallet's currencies; CurrencyProperty saves MedalRed as its number, 0.
 */
namespace PeldaTia
{
    public enum Currency
    {
        MedalRed
    }
}
