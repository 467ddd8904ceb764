namespace Draw.Core
{
}
