namespace SydaTia
{
}
