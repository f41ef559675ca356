namespace DorneNia {
}
