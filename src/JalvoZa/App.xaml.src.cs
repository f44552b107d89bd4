namespace JalvoZa
{
}
