namespace MelvaRo.Classes
{
}
